/*
 * Keeps one product's stock and prices for one company, identified by ProdutoId plus EmpresaId,
 * together with its ICMS tax settings and flags. Stock moves through RemoverDoEstoque and
 * AdicionarNoEstoque, and both of them reactivate the record. Prices move through AtualizarCusto,
 * which compares the old and new purchase and cost prices and adds a ProdutoEstoqueAlteracaoCusto
 * entry to AlteracoesCustos for each one that changed. Fiscal fields change through the
 * single-field Atualizar methods or the bulk AtualizarCampos. EhValido runs ProdutoEstoqueScope
 * and keeps its result in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoEstoque : Entity {

    protected ProdutoEstoque() { }
    public ProdutoEstoque(Guid id, Guid produtoId, byte empresaId, EFiscalTributo tributo, decimal aliquotaIcms, decimal reducaoIcms, decimal ivaST, decimal estoque, decimal precoCompra, decimal precoCusto, decimal lucro, decimal precoVendaVista, decimal precoVendaPrazo, bool produtoRevenda, bool produtoUsoConsumo, bool ativo, bool favorito) 
    {
        Id = id;
        ProdutoId = produtoId;
        EmpresaId = empresaId;
        Tributo = tributo;
        AliquotaIcms = aliquotaIcms;
        ReducaoIcms = reducaoIcms;
        IvaST = ivaST;
        Estoque = estoque;
        // Math.Round uses banker's rounding by default. Purchase price is kept to 4 places, cost
        // to 5 and profit to 6, so 2.123456789 is stored as 2.1235 as a purchase price. Both sale
        // prices are stored unrounded.
        PrecoCompra = Math.Round(precoCompra, 4);
        PrecoCusto = Math.Round(precoCusto, 5);
        Lucro = Math.Round(lucro, 6);
        PrecoVendaVista = precoVendaVista;
        PrecoVendaPrazo = precoVendaPrazo;
        ProdutoRevenda = produtoRevenda;
        ProdutoUsoConsumo = produtoUsoConsumo;
        Ativo = ativo;
        Favorito = favorito;
    }
    public Guid ProdutoId { get; private set; }
    public byte EmpresaId { get; private set; }
    public decimal Estoque { get; private set; }
    public EFiscalTributo Tributo {  get; private set; }
    public decimal AliquotaIcms { get; private set; }
    public decimal ReducaoIcms {  get; private set; }
    public decimal IvaST {  get; private set; }
    public decimal PrecoCompra { get; private set; }
    public decimal PrecoCusto { get; private set; }
    public decimal Lucro { get; private set; }
    public decimal PrecoVendaVista { get; private set; }
    public decimal PrecoVendaPrazo { get; private set; }
    public bool ProdutoRevenda { get; private set; }
    public bool ProdutoUsoConsumo { get; private set; }
    public bool Ativo { get; private set; }
    public bool Favorito { get; private set; }

    public virtual Produto Produto { get; set; }
    public virtual Empresa Empresa { get; set; }
    public virtual ICollection<ProdutoEstoqueAlteracaoCusto> AlteracoesCustos { get; private set; }
    public override bool EhValido() {
        var validator = new ProdutoEstoqueScope();
        ValidationResult = validator.Validate(this);
        return ValidationResult.IsValid;
    }
    /// <summary>
    /// Subtracts and rounds to 5 places, so 10 minus 0.333333 gives 9.66667. The record is marked
    /// active again, and nothing here keeps the result from going below zero.
    /// </summary>
    public void RemoverDoEstoque(decimal quantidade) {
        Ativo = true;
        Estoque = Math.Round(Estoque - quantidade, 5);
    }
    /// <summary>
    /// Mirrors RemoverDoEstoque in the other direction: any movement sets Ativo back to true, even
    /// on an inactive record.
    /// </summary>
    public void AdicionarNoEstoque(decimal quantidade) {
        Ativo = true;
        Estoque = Math.Round(Estoque + quantidade, 5);
    }
    /// <summary>
    /// Returns true when at least one history entry was added. Each comparison uses the new value
    /// rounded to 4 places, so a purchase price of 10.00004 against a stored 10.0000 counts as
    /// unchanged and records nothing. Only purchase and cost prices are tracked; profit and sale
    /// prices are overwritten with no history.
    /// </summary>
    public bool AtualizarCusto(Guid lancamentoId, EOrigemAlteracaoPreco origemAlteracaoPreco, decimal precoCompra, decimal precoCusto, decimal lucro, decimal precoVendaVista, decimal precoVendaPrazo)
    {
        bool AdicionarHistoricoAlteracaoPreco = false;
        if (PrecoCompra != Math.Round(precoCompra, 4))
        {
            AdicionarHistoricoAlteracaoPreco = true;
            // The entry is built before the assignments below, so the previous price argument
            // still holds the stored value.
            AdicionarAlteracaoPreco(new(Guid.NewGuid(), Id, lancamentoId, origemAlteracaoPreco, ETipoPrecoAlterado.PrecoCompra, PrecoCompra, Math.Round(precoCompra, 4)));
        }
        if(PrecoCusto != Math.Round(precoCusto, 4))
        {
            AdicionarHistoricoAlteracaoPreco = true;
            AdicionarAlteracaoPreco(new(Guid.NewGuid(), Id, lancamentoId, origemAlteracaoPreco, ETipoPrecoAlterado.PrecoCusto, PrecoCusto, Math.Round(precoCusto, 4)));
        }
        // The assignments run whether or not anything changed. Here cost is kept to 4 places and
        // profit to 5.
        PrecoCompra = Math.Round(precoCompra, 4);
        PrecoCusto = Math.Round(precoCusto, 4);
        Lucro = Math.Round(lucro, 5);
        PrecoVendaVista = precoVendaVista;
        PrecoVendaPrazo = precoVendaPrazo;
        return AdicionarHistoricoAlteracaoPreco;
    }
    private void AdicionarAlteracaoPreco(ProdutoEstoqueAlteracaoCusto produtoEstoqueAlteracaoPreco)
    {
        // Neither constructor creates the collection, so it can be null on a new instance and is
        // created on first use.
        if (AlteracoesCustos is null)
            AlteracoesCustos = new List<ProdutoEstoqueAlteracaoCusto>();
        AlteracoesCustos.Add(produtoEstoqueAlteracaoPreco);
    }
    public void AtualizarTributo(EFiscalTributo tributo)
    {
        Tributo = tributo;
    }
    public void AtualizarAliquotaIcmsIss(decimal aliquotaIcms)
    {
        AliquotaIcms = aliquotaIcms;
    }
    public void AtualizarReducaoIcms(decimal reducaoIcms)
    {
        ReducaoIcms = reducaoIcms;
    }
    /// <summary>
    /// Bulk update of tax settings and flags, callable only from the same assembly. Stock, prices
    /// and the product and company keys are left untouched.
    /// </summary>
    internal void AtualizarCampos(
        EFiscalTributo tributo, 
        decimal aliquotaIcms, 
        decimal reducaoIcms, 
        decimal ivaST, 
        bool produtoRevenda,
        bool produtoUsoConsumo,
        bool ativo, 
        bool favorito)
    {
        Tributo = tributo;
        AliquotaIcms = aliquotaIcms;
        ReducaoIcms = reducaoIcms;
        IvaST = ivaST;
        ProdutoRevenda = produtoRevenda;
        ProdutoUsoConsumo = produtoUsoConsumo;
        Ativo = ativo;
        Favorito = favorito;
    }
}
