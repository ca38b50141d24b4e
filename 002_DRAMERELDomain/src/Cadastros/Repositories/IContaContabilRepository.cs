/*
 * Declares accounting account persistence; ProcurarPorTexto and ProcurarPorId return
 * ContaContabilBuscarCommand results, while RecuperarTodos and RecuperarPorId return ContaContabil
 * entities. Both kinds can be fetched by the same Guid.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
	public interface IContaContabilRepository
	{
		IEnumerable<ContaContabilBuscarCommand> ProcurarPorTexto(string nome);
		ContaContabilBuscarCommand ProcurarPorId(Guid id);
		IEnumerable<ContaContabil> RecuperarTodos();
		ContaContabil RecuperarPorId(Guid id);
		void Inserir(ContaContabil ContaContabil);
		void Atualizar(ContaContabil ContaContabil);
		void Eliminar(ContaContabil ContaContabil);
	}
}
