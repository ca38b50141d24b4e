/*
 * Declares product group persistence; entity lookups return ProdutoGrupo, while text, id and
 * favorites searches return ProdutoGrupoBuscarCommand.
 */
using DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
	public interface IProdutoGrupoRepository
	{
		IEnumerable<ProdutoGrupo> RecuperarTodos();
		ProdutoGrupo RecuperarPorID(Guid id);
		IEnumerable<ProdutoGrupoBuscarCommand> ProcurarPorTexto(string nome);
		IEnumerable<ProdutoGrupoBuscarCommand> ProcurarPorFavoritos();
		ProdutoGrupoBuscarCommand ProcurarPorId(Guid id);
		/// <summary>
		/// Name lookup returning entities, beside ProcurarPorTexto, which returns search results.
		/// </summary>
		IEnumerable<ProdutoGrupo> RecuperarNome(string nome);
		void Inserir(ProdutoGrupo grupo);
		void Atualizar(ProdutoGrupo grupo);
	}
}
