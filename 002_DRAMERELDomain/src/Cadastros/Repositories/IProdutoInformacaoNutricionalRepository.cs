/*
 * Declares insert, update, delete, fetch by Guid and one free-text search returning a List for
 * ProdutoInformacaoNutricional records.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IProdutoInformacaoNutricionalRepository
{
	void Inserir(ProdutoInformacaoNutricional nutricional);
	void Atualizar(ProdutoInformacaoNutricional nutricional);
	void Eliminar(ProdutoInformacaoNutricional nutricional);
	List<ProdutoInformacaoNutricional> Procurar(string procura);
	ProdutoInformacaoNutricional RecuperarPorId(Guid id);
}
