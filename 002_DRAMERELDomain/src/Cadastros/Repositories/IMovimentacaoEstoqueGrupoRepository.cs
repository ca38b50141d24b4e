/*
 * Declares stock movement group persistence in the Cadastros repositories namespace, though the
 * entity lives in Movimentacao and its search result type in Valores.
 */
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.Valores.Commands.MovimentacaoEstoqueGrupoCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
	public interface IMovimentacaoEstoqueGrupoRepository
	{
		IEnumerable<MovimentacaoEstoqueGrupo> RecuperarTodos();
		MovimentacaoEstoqueGrupo RecuperarPorID(Guid id);
		void Inserir(MovimentacaoEstoqueGrupo grupo);
		void Atualizar(MovimentacaoEstoqueGrupo grupo);
		void Eliminar(MovimentacaoEstoqueGrupo grupo);
		/// <summary>
		/// Text search and single lookup return MovimentacaoEstoqueGrupoBuscarCommand results
		/// instead of entities.
		/// </summary>
		IEnumerable<MovimentacaoEstoqueGrupoBuscarCommand> ProcurarPorTexto(string texto);
		MovimentacaoEstoqueGrupoBuscarCommand ProcurarPorId(Guid id);
	}
}
