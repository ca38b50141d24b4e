/*
 * Declares product family storage: insert, update, fetch by Guid, and search by name returning a
 * List.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IProdutoFamiliaRepository
{
	void Inserir(ProdutoFamilia familia);
	void Atualizar(ProdutoFamilia familia);
	ProdutoFamilia RecuperarPorId(Guid id);
	List<ProdutoFamilia> ProcurarPorNome(string nome);
}
