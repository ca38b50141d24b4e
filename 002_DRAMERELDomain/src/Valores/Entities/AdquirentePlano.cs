/*
 * Commission entry set on an acquirer as a whole rather than per brand: card type, instalment
 * count and a decimal commission.
 */
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Scopes;

namespace DRAMEREL.Domain.Valores.Entities;

public class AdquirentePlano : Entity
{
    #region Construtores
    protected AdquirentePlano(){}

    /// <summary>
    /// Copies the values as given; parcelas is a byte, so the instalment count is limited to 0 to
    /// 255.
    /// </summary>
    public AdquirentePlano(Guid id, Guid adquirenteId, ETipoCartao tipoCartao, byte parcelas, decimal comissao)
    {
        Id = id;
        AdquirenteId = adquirenteId;
        TipoCartao = tipoCartao;
        Parcelas = parcelas;
        Comissao = comissao;
    }
    #endregion

    #region Propriedades
    public Guid AdquirenteId { get; private set; }
    public ETipoCartao TipoCartao { get; private set; }
    public byte Parcelas { get; private set; }
    public decimal Comissao { get; private set; }
    #endregion

    #region Dependências
    public virtual Adquirente Adquirente { get; set; }

    #endregion

    #region Validação
    /// <summary>
    /// Runs no scope and returns true for every instance, so this override never touches
    /// ValidationResult.
    /// </summary>
    public override bool EhValido()
    {
        return true;
    }
    #endregion
}
