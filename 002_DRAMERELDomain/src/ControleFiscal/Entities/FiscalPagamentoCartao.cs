/*
 * Card details for one FiscalPagamento: the acquirer, the integration type, NSU and the
 * authorization number. The class does not derive from Entity and has no Id of its own;
 * FiscalPagamentoId is its link to the payment.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.ControleFiscal.Entities;
public class FiscalPagamentoCartao
{
    protected FiscalPagamentoCartao() { }

    /// <summary>
    /// All five values are fixed here, and no method changes them afterwards.
    /// </summary>
    public FiscalPagamentoCartao(Guid fiscalPagamentoId, Guid adquirenteId, ECartaoTipoIntegracao tipoIntegracao, string nSU, string numeroAutorizacao)
    {
        FiscalPagamentoId = fiscalPagamentoId;
        AdquirenteId = adquirenteId;
        TipoIntegracao = tipoIntegracao;
        NSU = nSU;
        NumeroAutorizacao = numeroAutorizacao;
    }

    public Guid FiscalPagamentoId { get; private set; }
    public Guid AdquirenteId { get; private set; }
    public ECartaoTipoIntegracao TipoIntegracao { get; private set; }
    public string NSU { get; private set; }
    public string NumeroAutorizacao { get; private set; }

    public virtual FiscalPagamento FiscalPagamento { get; set; }
    public virtual Adquirente Adquirente { get; set; }
}
