/*
 * Links one acquirer, by Guid, to one card brand, by byte id, and owns the per-brand commission
 * plans in Planos; EhValido applies AdquirenteBandeiraScope.
 */
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Scopes;

namespace DRAMEREL.Domain.Valores.Entities;

public class AdquirenteBandeira : Entity
{
    #region Construtores
    /// <summary>
    /// Gives Planos an empty list even though the property is declared nullable, so a newly
    /// materialised instance starts with no plans rather than null.
    /// </summary>
    protected AdquirenteBandeira()
    {
        Planos = new List<AdquirenteBandeiraPlano>();
    }

    /// <summary>
    /// Stores the two keys as given, without checking that the acquirer or brand exists, and starts
    /// Planos empty like the other constructor.
    /// </summary>
    public AdquirenteBandeira(Guid id, Guid adquirenteId, byte cartaoBandeiraId)
    {
        Id = id;
        AdquirenteId = adquirenteId;
        CartaoBandeiraId = cartaoBandeiraId;

        Planos = new List<AdquirenteBandeiraPlano>();
    }
    #endregion

    #region Propriedades
    public Guid AdquirenteId { get; private set; }
    /// <summary>
    /// A byte, matching the type of CartaoBandeira.Id, so brand keys are limited to 0 to 255.
    /// </summary>
    public byte CartaoBandeiraId { get; private set; }
    #endregion

    #region Dependências
    public virtual CartaoBandeira CartaoBandeira { get; set; }
    public virtual Adquirente     Adquirente     { get; set; }
    public virtual ICollection<AdquirenteBandeiraPlano>? Planos { get; set; }
    #endregion

    #region Validação
    /// <summary>
    /// Each call builds a new AdquirenteBandeiraScope and replaces ValidationResult, so callers
    /// read the outcome of the latest check only.
    /// </summary>
    public override bool EhValido()
    {
        AdquirenteBandeiraScope adquirenteOperadoraValidation = new AdquirenteBandeiraScope();

        ValidationResult = adquirenteOperadoraValidation.Validate(this);

        return ValidationResult.IsValid;
    }
    #endregion
}
