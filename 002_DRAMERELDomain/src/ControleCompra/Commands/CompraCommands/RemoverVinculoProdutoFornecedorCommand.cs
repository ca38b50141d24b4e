/*
 * Asks to remove a supplier product link, found by supplier and the supplier's own product code
 * rather than by the internal product Id.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;

public class RemoverVinculoProdutoFornecedorCommand : Command
{
    public RemoverVinculoProdutoFornecedorCommand(Guid fornecedorId, string codigoProdutoFornecedor)
    {
        FornecedorId = fornecedorId;
        CodigoProdutoFornecedor = codigoProdutoFornecedor;
    }

    public Guid FornecedorId { get; private set; }
    public string CodigoProdutoFornecedor { get; private set; }
}
