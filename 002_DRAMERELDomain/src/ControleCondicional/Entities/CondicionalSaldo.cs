/*
 * Tracks a running quantity of one product held by one customer for one company, identified by a
 * byte EmpresaId, with no Id of its own.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;

namespace DRAMEREL.Domain.ControleCondicional.Entities;

public class CondicionalSaldo
{
    protected CondicionalSaldo()
    {
    }

    public CondicionalSaldo(Guid clienteId, byte empresaId, Guid produtoId, decimal quantidade)
    {
        ClienteId = clienteId;
        EmpresaId = empresaId;
        ProdutoId = produtoId;
        Quantidade = quantidade;
    }

    public Guid ClienteId { get; set; }
    public byte EmpresaId { get; private set; }
    public Guid ProdutoId { get; private set; }
    public decimal Quantidade { get; private set; }

    public virtual Cliente Cliente { get; set; }
    public virtual Produto Produto { get; set; }
    public virtual Empresa Empresa { get; set; }

    /// <summary>
    /// Subtracts with no lower bound, so a balance of 3 minus 5 becomes -2.
    /// </summary>
    public void Remover(decimal quantidade)
    {
        Quantidade -= quantidade;
    }

    /// <summary>
    /// Internal, so only this assembly can add to the balance; for example, 3 plus 2 gives 5.
    /// </summary>
    internal void Acrescentar(decimal quantidade)
    {
        Quantidade += quantidade;
    }
}
