/*
 * Read-only group total for display; the public constructor sets name and total, the protected one
 * leaves both unset.
 */
namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;

public class ContaGrupoValorViewCommand
{
    protected ContaGrupoValorViewCommand()
    { }

    public ContaGrupoValorViewCommand(string nomeGrupo, decimal total)
    {
        NomeGrupo = nomeGrupo;
        Total = total;
    }

    public string NomeGrupo { get; private set; }

    public decimal Total { get; private set; }
}
