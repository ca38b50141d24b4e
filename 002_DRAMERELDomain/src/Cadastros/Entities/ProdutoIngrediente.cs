/*
 * Recipe line linking a produced product to one ingredient product, with the quantity of that
 * ingredient. It has no Id of its own: the two product ids identify it, and both navigation
 * properties point at Produto.
 */
using DRAMEREL.Domain.Core.Validacao;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoIngrediente : EntityValidacao
{
    protected ProdutoIngrediente() { }
    public ProdutoIngrediente(Guid produtoProduzidoId, Guid produtoIngredienteId, decimal quantidade)
    {
        ProdutoProduzidoId = produtoProduzidoId;
        ProdutoIngredienteId = produtoIngredienteId;
        Quantidade = quantidade;
    }
    public Guid ProdutoProduzidoId { get; private set; }
    public Guid ProdutoIngredienteId { get; private set; }
    public decimal Quantidade { get; private set; }
    public virtual Produto ProdutoProduzido { get; set; }
    public virtual Produto Ingrediente { get; set; }
}
