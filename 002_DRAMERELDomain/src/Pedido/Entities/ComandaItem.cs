/*
 * Entity for one product line on a comanda. It keeps a Quantidade and a Saldo, which
 * ComputarOperacao adjusts as operations are applied, plus the item's ingredients, observation and
 * operation items.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Enums;
namespace DRAMEREL.Domain.Pedido.Entities;

public class ComandaItem : Entity
{
    protected ComandaItem() { }

    public ComandaItem(Guid id, Guid comandaId, Guid produtoId, decimal quantidade, decimal saldo)
    {
        Id = id;
        ComandaId = comandaId;
        ProdutoId = produtoId;
        Quantidade = quantidade;
        Saldo = saldo;

        Ingredientes = [];
    }

    public Guid ComandaId { get; private set; }
    public Guid ProdutoId { get; private set; }
    public decimal Quantidade { get; private set; }
    public decimal Saldo { get; private set; }
    public virtual Comanda Comanda { get; set; }
    public virtual Produto Produto { get; set; }
    public virtual ComandaItemObservacao Observacao { get; set; }
    public ICollection<ComandaItemIngrediente> Ingredientes { get; private set; }
    public ICollection<ComandaOperacaoItem> OperacoesItem { get; private set; }

    /// <summary>
    /// Incluir adds to both Quantidade and Saldo, Estorno subtracts from both, and any other
    /// operation subtracts from Saldo only. No floor is applied, so either value can go negative.
    /// Example: starting at 3/3, Incluir 2 gives 5/5, Estorno 1 gives 4/4, and another operation of
    /// 2 gives 4/2.
    /// </summary>
    public void ComputarOperacao(EComandaOperacao operacao, decimal quantidade)
    {
        if (operacao == EComandaOperacao.Incluir)
        {
            Quantidade += quantidade;
            Saldo += quantidade;
        }
        else
        {
            if (operacao == EComandaOperacao.Estorno)
                Quantidade -= quantidade;

            Saldo -= quantidade;
        }
    }
}
