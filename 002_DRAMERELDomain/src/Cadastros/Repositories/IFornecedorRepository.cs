/*
 * Declares supplier persistence; Recuperar methods return Fornecedor entities, while
 * ProcurarPorTexto and ProcurarPorId return FornecedorBuscarCommand results.
 */
using DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IFornecedorRepository
{
	IEnumerable<Fornecedor> RecuperarTodos();
	Fornecedor RecuperarPorId(Guid id);
	Fornecedor RecuperarPorCpfCnpj(CPFCNPJ documento);
	IEnumerable<Fornecedor> RecuperarNome(string nome);
	void Inserir(Fornecedor fornecedor);
	void Atualizar(Fornecedor fornecedor);
	void Eliminar(Guid id);
	IEnumerable<FornecedorBuscarCommand> ProcurarPorTexto(string nome);
	FornecedorBuscarCommand ProcurarPorId(Guid id);
	/// <summary>
	/// Despite its Recuperar prefix, this returns a FornecedorBuscarCommand, looked up by the
	/// person id rather than the supplier id.
	/// </summary>
	FornecedorBuscarCommand RecuperarPorPessoaId(Guid pessoaId);

}
