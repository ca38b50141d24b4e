/*
 * Aggregate for a sale that keeps product, discount, surcharge and net totals alongside its
 * VendaItem lines and many optional related records. Totals change through AdicionarItem, which
 * adds an item's own totals, or through the Atualizar methods, which replace one total and
 * recompute TotalLiquido. EhValido runs VendaScopes and stores ValidationResult, so call it again
 * after changes. VendaCupomArquivado, declared alongside, flags a sale by its VendaId.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Scopes;
using DRAMEREL.Domain.Valores.Entities;
namespace DRAMEREL.Domain.Pedido.Entities;

public class Venda : Entity
{
    /// <summary>
    /// The parameterless constructor also creates VendaItens, so AdicionarItem works on instances
    /// built this way.
    /// </summary>
    protected Venda() =>
        VendaItens = [];

    public Venda(
        Guid id,
        Guid lancamentoId,
        Guid funcionarioId,
        Guid clienteId,
        CPFCNPJ cpfCnpj,
        decimal totalProdutos,
        decimal totalDesconto,
        decimal totalAcrescimo,
        decimal totalLiquido,
        string cupom)
    {
        Id = id;
        LancamentoId = lancamentoId;
        FuncionarioId = funcionarioId;
        ClienteId = clienteId;
        // Builds a new CPFCNPJ from the document text instead of keeping the caller's instance. A
        // null cpfCnpj throws here.
        CpfCnpj = new CPFCNPJ(cpfCnpj.Documento);
        TotalProdutos = totalProdutos;
        TotalDesconto = totalDesconto;
        TotalAcrescimo = totalAcrescimo;
        TotalLiquido = totalLiquido;
        Cupom = cupom;
        VendaItens = [];
    }

    public Guid LancamentoId { get; private set; }
    public Guid FuncionarioId { get; private set; }
    public Guid ClienteId { get; private set; }
    public CPFCNPJ CpfCnpj { get; private set; }
    public decimal TotalProdutos { get; private set; }
    public decimal TotalDesconto { get; private set; }
    public decimal TotalAcrescimo { get; private set; }
    public decimal TotalLiquido { get; private set; }
    public string Cupom { get; private set; }

    /// <summary>
    /// Adds each of the item's totals to the matching sale total, taking the item's TotalLiquido as
    /// given instead of recomputing it. Example: a sale at 100/10/0/90 plus an item at 20/2/0/18
    /// gives 120/12/0/108.
    /// </summary>
    public void AdicionarItem(VendaItem item)
    {
        TotalProdutos += item.TotalBruto;
        TotalDesconto += item.TotalDesconto;
        TotalAcrescimo += item.TotalAcrescimo;
        TotalLiquido += item.TotalLiquido;
        VendaItens.Add(item);
    }

    public virtual Lancamento Lancamento { get; set; }
    public virtual Funcionario Funcionario { get; set; }
    public virtual Financeiro Financeiro { get; set; }
    public virtual Cliente Cliente { get; set; }
    public virtual ICollection<VendaItem> VendaItens { get; set; }
    public virtual VendaVeiculo Veiculo { get; set; }
    public virtual ICollection<FiscalPedido> FiscalPedidos { get; set; }
    public virtual VendaDralenix VendaDralenix { get; set; }
    public virtual VendaCupomArquivado CupomArquivado { get; set; }
    public virtual VendaObservacao VendaObservacao { get; set; }
    public virtual VendaMarketPlace VendaMarketPlace { get; set; }
    public virtual VendaEfetivacao Efetivacao { get; set; }
    public virtual VendaEntrega Entrega { get; set; }
    public virtual VendaReceitaOptica ReceitaOptica { get; set; }

    /// <summary>
    /// Runs every VendaScopes rule and keeps the result in ValidationResult for callers to read the
    /// failures.
    /// </summary>
    public override bool EhValido()
    {
        var validator = new VendaScopes();
        ValidationResult = validator.Validate(this);
        return ValidationResult.IsValid;
    }

    public void TrocarClienteId(Guid clienteId) =>
        ClienteId = clienteId;

    public void TrocarFuncionarioId(Guid funcionarioId) =>
        FuncionarioId = funcionarioId;

    /// <summary>
    /// This setter and the next two each replace one total and recompute TotalLiquido as
    /// TotalProdutos + TotalAcrescimo − TotalDesconto, for example 100 + 5 − 10 = 95.
    /// </summary>
    public void AtualizarTotalProdutos(decimal totalProdutos)
    {
        TotalProdutos = totalProdutos;
        TotalLiquido = TotalProdutos + TotalAcrescimo - TotalDesconto;
    }

    public void AtualizarTotalDesconto(decimal totalDesconto)
    {
        TotalDesconto = totalDesconto;
        TotalLiquido = TotalProdutos + TotalAcrescimo - TotalDesconto;
    }

    public void AtualizarTotalAcrescimo(decimal totalAcrescimo)
    {
        TotalAcrescimo = totalAcrescimo;
        TotalLiquido = TotalProdutos + TotalAcrescimo - TotalDesconto;
    }

    /// <summary>
    /// Sets TotalLiquido directly without touching the other totals. The next Atualizar call on
    /// products, discount or surcharge overwrites it with the formula.
    /// </summary>
    public void AtualizarTotalLiquido(decimal totalLiquido) => TotalLiquido = totalLiquido;
}

public class VendaCupomArquivado
{
    public VendaCupomArquivado(Guid vendaId) => VendaId = vendaId;
    public Guid VendaId { get; private set; }
    public virtual Venda Venda { get; set; }
}
