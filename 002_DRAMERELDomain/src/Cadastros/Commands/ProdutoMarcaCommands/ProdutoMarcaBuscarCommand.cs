namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;

using System;

/// <summary>
/// Not derived from Command, so it carries data only and is never routed to a handler.
/// </summary>
public class ProdutoMarcaBuscarCommand
{
    public ProdutoMarcaBuscarCommand(Guid id, string nomeMarca)
    {
        Id = id;
        NomeMarca = nomeMarca;
    }

    public Guid Id { get; private set; }
    public string NomeMarca { get; private set; }
}
