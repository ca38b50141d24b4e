/*
 * Insert command for a product model. Its id and NomeCategoria are fixed at construction and
 * passed to ProdutoModelo by the handler.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoModeloCommands;

using DRAMEREL.Domain.Core.Commands;
using System;

public class InserirProdutoModeloCommand : Command
{
    public InserirProdutoModeloCommand(Guid id, string nomeCategoria)
    {
        Id = id;
        NomeCategoria = nomeCategoria;
    }
    public Guid Id { get; private set; }
    public string NomeCategoria { get; private set; }
}
