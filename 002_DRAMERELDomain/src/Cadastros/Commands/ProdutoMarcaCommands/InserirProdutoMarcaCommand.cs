namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;

using System;

/// <summary>
/// The caller supplies the id, so the new brand's key comes from outside.
/// </summary>
public class InserirProdutoMarcaCommand : BaseProdutoMarcaCommand
{
    public InserirProdutoMarcaCommand(Guid id, string nomeMarca)
    {
        Id = id;
        NomeMarca = nomeMarca;
    }
}
