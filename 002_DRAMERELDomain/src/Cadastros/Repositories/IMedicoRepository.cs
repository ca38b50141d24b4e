/*
 * Declares the same shape as the employee repository for Medico records, including lookup by card
 * number, but without the merge or person-id checks.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Commands.MedicoCommand;
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;
using System.Collections.Generic;
using System.Reflection.Emit;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IMedicoRepository
{
	IEnumerable<Medico> RecuperarTodos();
	Medico RecuperarPorID(Guid id);
	/// <summary>
	/// Takes the CPFCNPJ value object rather than a raw string.
	/// </summary>
	Medico RecuperarPorCpfCnpj(CPFCNPJ documento);
	IEnumerable<Medico> RecuperarNome(string nome);
	void Inserir(Medico Medico);
	void Atualizar(Medico Medico);
	void Eliminar(Guid id);
	IEnumerable<MedicoBuscarCommand> ProcurarPorTexto(string nome);
	MedicoBuscarCommand ProcurarPorID(Guid id);
	Medico RecuperarPorNumeroCartao(string identificacao);
}
