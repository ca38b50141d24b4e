/*
 * Declares insert, update, delete, fetch by Guid and a single free-text search returning a List
 * for ProdutoInformacaoExtra records.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IProdutoInformacaoExtraRepository
{
	void Inserir(ProdutoInformacaoExtra extra);
	void Atualizar(ProdutoInformacaoExtra nutricional);
	void Eliminar(ProdutoInformacaoExtra nutricional);
	List<ProdutoInformacaoExtra> Procurar(string procura);	
	ProdutoInformacaoExtra RecuperarPorId(Guid id);
}
