/*
 * One item line of a conditional holds the owning conditional's id, the product id and a decimal
 * quantity, all fixed at construction, while Condicional and Produto are navigation references
 * that callers may set.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;

namespace DRAMEREL.Domain.ControleCondicional.Entities;

public class CondicionalItem
{
    public CondicionalItem(Guid id, Guid condicionalId, Guid produtoId, decimal quantidade)
    {
        Id = id;
        CondicionalId = condicionalId;
        ProdutoId = produtoId;
        Quantidade = quantidade;
    }

    protected CondicionalItem()
    {
    }

    public Guid Id { get; private set; }
    public Guid CondicionalId { get; private set; }
    public Guid ProdutoId { get; private set; }
    public decimal Quantidade { get; private set; }

    public virtual Condicional Condicional { get; set; }
    public virtual Produto Produto { get; set; }
}
