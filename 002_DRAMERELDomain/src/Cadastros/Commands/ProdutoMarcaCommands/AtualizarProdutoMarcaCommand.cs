using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;
/// <summary>
/// Id selects the brand to overwrite; both values are set once in the constructor.
/// </summary>
public class AtualizarProdutoMarcaCommand : BaseProdutoMarcaCommand
{
    public AtualizarProdutoMarcaCommand(Guid id, string nomeMarca)
    {
        Id = id;
        NomeMarca = nomeMarca;
    }
}
