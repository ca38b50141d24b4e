/*
 * Declares brand persistence for products; RecuperarTodos, RecuperarPorId and RecuperarNome return
 * ProdutoMarca entities, while ProcurarPorTexto and ProcurarPorId return ProdutoMarcaBuscarCommand
 * results. No delete is declared.
 */
using DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
	public interface IProdutoMarcaRepository
	{
		IEnumerable<ProdutoMarca> RecuperarTodos();
		ProdutoMarca RecuperarPorId(Guid id);
		IEnumerable<ProdutoMarcaBuscarCommand> ProcurarPorTexto(string nome);
		ProdutoMarcaBuscarCommand ProcurarPorId(Guid id);
		IEnumerable<ProdutoMarca> RecuperarNome(string nome);
		void Inserir(ProdutoMarca Marca);
		void Atualizar(ProdutoMarca Marca);
	}
}
