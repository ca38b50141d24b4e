/*
 * One product and quantity pair of an incoming counted batch; the handler turns each pair into an
 * item entity with a new Id.
 */
namespace DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands;

public class BalancoSecaoContagemOperacaoItemCommand
{
    public BalancoSecaoContagemOperacaoItemCommand(Guid produtoId, decimal quantidade)
    {
        ProdutoId = produtoId;
        Quantidade = quantidade;
    }

    public Guid ProdutoId { get; private set; }
    public decimal Quantidade { get; private set; }
}
