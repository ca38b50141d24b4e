/*
 * Models a card acquirer tied to one supplier and one company. It holds whole-number receipt terms
 * for debit and credit and a flag for detailing card brands at cash closing. Its child collections
 * hold the payment devices (AdquirenteMeio), the brand links (AdquirenteBandeira) and the plans
 * (AdquirentePlano), and each child points back through its own AdquirenteId Guid. EhValido hands
 * the whole instance to AdquirenteScope and keeps the outcome in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Scopes;

namespace DRAMEREL.Domain.Valores.Entities;

public class Adquirente : Entity
{
    #region Construtores
    /// <summary>
    /// Parameterless path: it creates empty MeiosPagamento and Bandeiras lists, but Planos is not
    /// set here, so it stays null until something assigns it.
    /// </summary>
    protected Adquirente()
    {
        MeiosPagamento = new List<AdquirenteMeio>();
        Bandeiras = new List<AdquirenteBandeira>();
    }

    /// <summary>
    /// The caller supplies the Guid id and every value, and nothing is checked here, so validity is
    /// known only after EhValido is called.
    /// </summary>
    public Adquirente(Guid id, Guid fornecedorId, byte empresaId, string identificacao, string nomeRede, int prazoRecebimentoDebito, int prazoRecebimentoCredito, bool detalharBandeiraFechamentoCaixa)
    {
        Id = id;
        FornecedorId = fornecedorId;
        EmpresaId = empresaId;
        Identificacao = identificacao;
        NomeRede = nomeRede;
        PrazoRecebimentoDebito = prazoRecebimentoDebito;
        PrazoRecebimentoCredito = prazoRecebimentoCredito;
        DetalharBandeiraFechamentoCaixa = detalharBandeiraFechamentoCaixa;
        
        // All three child collections start empty, so adding a child right after this constructor
        // never meets a null collection.
        Planos = new List<AdquirentePlano>();
        MeiosPagamento = new List<AdquirenteMeio>();
        Bandeiras = new List<AdquirenteBandeira>();
    }
    #endregion

    #region Propriedades
    public Guid FornecedorId { get; private set; }
    public byte EmpresaId { get; private set; }
    public string Identificacao { get; private set; }
    public string NomeRede { get; private set; }
    public int PrazoRecebimentoDebito { get; private set; }
    public int PrazoRecebimentoCredito { get; private set; }
    public bool DetalharBandeiraFechamentoCaixa { get; private set; }
    #endregion

    #region Dependências
    public virtual Empresa Empresa { get; set; }
    public virtual Fornecedor Fornecedor { get; set; }
    public virtual ICollection<AdquirenteMeio> MeiosPagamento { get; set; }
    public virtual ICollection<AdquirenteBandeira> Bandeiras { get; set; }
    public virtual ICollection<AdquirentePlano> Planos { get; set; }
    public virtual ICollection<FiscalPagamentoCartao> FiscalPagamentoCartoes { get; set; }
    #endregion

    #region Validação
    /// <summary>
    /// Each call builds a fresh AdquirenteScope, overwrites ValidationResult with its outcome and
    /// returns IsValid, so a result from an earlier call never lingers.
    /// </summary>
    public override bool EhValido()
    {
        AdquirenteScope adquirenteValidation = new AdquirenteScope();

        ValidationResult = adquirenteValidation.Validate(this);

        return ValidationResult.IsValid;
    }
    #endregion
}
