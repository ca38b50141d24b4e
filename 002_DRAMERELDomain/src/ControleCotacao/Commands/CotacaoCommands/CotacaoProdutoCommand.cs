/*
 * Carries a product id and quantity for a quotation, but the constructor sets neither of them.
 */
namespace DRAMEREL.Domain.ControleCotacao.Commands.CotacaoCommands;

public class CotacaoProdutoCommand
{
    public Guid ProdutoId { get; private set; }
    public decimal Quantidade { get; private set; }

    public CotacaoProdutoCommand()
    {
    }
}
