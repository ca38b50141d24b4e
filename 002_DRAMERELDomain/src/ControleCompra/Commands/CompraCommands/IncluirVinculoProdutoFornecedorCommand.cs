/*
 * Asks to link a supplier's own product code to an internal product, together with a FracaoVenda
 * for that link. All four values are read-only once built.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;

public class IncluirVinculoProdutoFornecedorCommand : Command
{
    public IncluirVinculoProdutoFornecedorCommand(Guid fornecedorId, Guid produtoId, 
        string codigoProdutoFornecedor, decimal fracaoVenda)
    {
        FornecedorId = fornecedorId;
        ProdutoId = produtoId;
        CodigoProdutoFornecedor = codigoProdutoFornecedor;
        FracaoVenda = fracaoVenda;
    }

    public Guid FornecedorId { get; private set; }
    public Guid ProdutoId { get; private set; }
    public string CodigoProdutoFornecedor { get; private set; }
    public decimal FracaoVenda { get; private set; }
}
