/*
 * Update command for a product model that adds nothing to the insert command, passing id and
 * nomeCategoria straight to its constructor.
 */
using System;
using DRAMEREL.Domain.Core.Commands;
using FluentValidation;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoModeloCommands;

public class AtualizarProdutoModeloCommand : InserirProdutoModeloCommand
{
    public AtualizarProdutoModeloCommand(System.Guid id, string nomeCategoria) : base(id, nomeCategoria)
    {

    }

}
