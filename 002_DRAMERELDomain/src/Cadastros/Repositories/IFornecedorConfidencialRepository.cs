/*
 * Declares insert, delete and fetch-by-Guid for FornecedorConfidencial records, and lists all of
 * them for one company by its byte id; there is no update.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IFornecedorConfidencialRepository
{
	void Inserir(FornecedorConfidencial fornecedorConfidencial);
	void Eliminar(FornecedorConfidencial fornecedorConfidencial);
	FornecedorConfidencial RecuperarPorId(Guid id);
	IEnumerable<FornecedorConfidencial> RecuperarTodosPorEmpresaId(byte empresaId);
}
