/*
 * Card brand reference: a byte id, a display name, a conciliation code and an EBandeiraCartaoNota
 * code. Brands are joined to acquirers through AdquirenteBandeira and to card values through
 * FinanceiroValorCartao.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Validacao;
using DRAMEREL.Domain.Valores.Scopes;

namespace DRAMEREL.Domain.Valores.Entities;

/// <summary>
/// Derives from EntityValidacao rather than Entity and declares its own byte Id, so brand keys are
/// small numbers chosen by the caller, not Guids.
/// </summary>
public class CartaoBandeira : EntityValidacao
{
    #region Construtores
    // Construtor para o EF Core
    protected CartaoBandeira() { }

    /// <summary>
    /// Stores the four values with no normalisation or check; CartaoBandeiraScope is applied only
    /// when EhValido is called.
    /// </summary>
    public CartaoBandeira(byte id, string nomeBandeira, string codigoConciliador, EBandeiraCartaoNota codigoBandeiraNota)
    {
        Id = id;
        NomeBandeira = nomeBandeira;
        CodigoConciliador = codigoConciliador;
        CodigoBandeiraNota = codigoBandeiraNota;
    }

    #endregion

    #region Propriedades

    public byte Id { get; private set; }
    public string NomeBandeira { get; private set; }
    public string CodigoConciliador { get; private set; }
    public EBandeiraCartaoNota CodigoBandeiraNota { get; private set; }
    #endregion

    #region Dependencias
    public virtual ICollection<AdquirenteBandeira> AdquirenteBandeiras { get; set; }
    public virtual ICollection<FinanceiroValorCartao> FinanceiroValorCartoes { get; set; }
    #endregion

    #region Validação
    /// <summary>
    /// Each call replaces ValidationResult with a fresh CartaoBandeiraScope result and returns
    /// IsValid.
    /// </summary>
    public override bool EhValido()
    {
        CartaoBandeiraScope cartaoBandeiraValidation = new CartaoBandeiraScope();

        ValidationResult = cartaoBandeiraValidation.Validate(this);

        return ValidationResult.IsValid;
    }
    #endregion
}
