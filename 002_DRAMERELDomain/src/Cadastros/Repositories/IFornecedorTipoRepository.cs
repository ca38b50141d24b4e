/*
 * Declares supplier type storage; inserts use Incluir, where sibling repositories use Inserir, and
 * there is no delete.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;

public interface IFornecedorTipoRepository
{
	void Incluir(FornecedorTipo fornecedorTipo);
	void Atualizar(FornecedorTipo fornecedorTipo);
	FornecedorTipo RecuperarPorId(Guid id);
	IEnumerable<FornecedorTipo> ProcurarPorNome(string nomeTipo);
}
