/*
 * Delete command that identifies an NCM record only by its code string, which the handler uses as
 * the lookup key.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoNcmCommand;
using DRAMEREL.Domain.Core.Commands;
public class EliminarProdutoNcmCommand : Command
{
    public EliminarProdutoNcmCommand(string ncm)
    {
        Ncm = ncm;
    }

    public string Ncm { get; private set; }
}
