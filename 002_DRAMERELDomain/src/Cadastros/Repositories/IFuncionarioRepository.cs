/*
 * Declares employee persistence and lookups by id, CPFCNPJ document, name, text and card number;
 * entity lookups return Funcionario, while text search returns FuncionarioBuscarCommand.
 */
using DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;
using System.Collections.Generic;
using System.Reflection.Emit;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IFuncionarioRepository
{
	IEnumerable<Funcionario> RecuperarTodos();
	Funcionario RecuperarPorID(Guid id);
	Funcionario RecuperarPorCpfCnpj(CPFCNPJ documento);
	IEnumerable<Funcionario> RecuperarNome(string nome);
	void Inserir(Funcionario Funcionario);
	void Atualizar(Funcionario Funcionario);
	void Eliminar(Guid id);
	IEnumerable<FuncionarioBuscarCommand> ProcurarPorTexto(string nome);
	FuncionarioBuscarCommand ProcurarPorID(Guid id);
	Funcionario RecuperarPorNumeroCartao(string identificacao);
	/// <summary>
	/// Takes two person ids: the one to keep and the one to remove, in that order.
	/// </summary>
	void Unificar(Guid pessoaIdCorreta, Guid pessoaIdEliminar);
	/// <summary>
	/// Checks by person id, not by employee id.
	/// </summary>
	bool ExistePessoaId(Guid pessoaId);
}
