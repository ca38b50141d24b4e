/*
 * Holds one commission entry for an acquirer-brand link: card type, instalment count and a decimal
 * commission, checked through AdquirenteBandeiraPlanoScope.
 */
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Scopes;

namespace DRAMEREL.Domain.Valores.Entities;

public class AdquirenteBandeiraPlano : Entity
{
    #region Construtores
    protected AdquirenteBandeiraPlano(){}

    /// <summary>
    /// The adquirenteOperadoraId argument is stored as AdquirenteBandeiraId, the key of the parent
    /// AdquirenteBandeira; no other value is changed or checked.
    /// </summary>
    public AdquirenteBandeiraPlano(Guid id, Guid adquirenteOperadoraId, ETipoCartao tipoCartao, byte parcelas, decimal comissao)
    {
        Id = id;
        AdquirenteBandeiraId = adquirenteOperadoraId;
        TipoCartao = tipoCartao;
        Parcelas = parcelas;
        Comissao = comissao;
    }
    #endregion

    #region Propriedades
    public Guid AdquirenteBandeiraId { get; private set; }
    public ETipoCartao TipoCartao { get; private set; }
    /// <summary>
    /// A byte, so the instalment count ranges from 0 to 255; whether 0 is accepted is left to the
    /// scope.
    /// </summary>
    public byte Parcelas { get; private set; }
    /// <summary>
    /// A decimal keeps the commission exact in base ten, so a value such as 2.35 is not rounded the
    /// way a binary double would be.
    /// </summary>
    public decimal Comissao { get; private set; }
    #endregion

    #region Dependências
    public virtual AdquirenteBandeira AdquirenteBandeira { get; set; }

    #endregion

    #region Validação
    /// <summary>
    /// Replaces ValidationResult on every call with the scope's outcome and returns its IsValid
    /// flag.
    /// </summary>
    public override bool EhValido()
    {
        AdquirenteBandeiraPlanoScope adquirenteBandeiraValidation = new AdquirenteBandeiraPlanoScope();

        ValidationResult = adquirenteBandeiraValidation.Validate(this);

        return ValidationResult.IsValid;
    }
    #endregion
}
