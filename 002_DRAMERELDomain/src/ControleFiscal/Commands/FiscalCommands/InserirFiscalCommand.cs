/*
 * Gathers the data for inserting a fiscal document. The constructor sets the header values, and
 * products, payments, sale ids, referenced NF-e keys, authorization, carrier, vehicle and volume
 * data are attached afterwards through public setters.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;

public class InserirFiscalCommand : BaseFiscalCommand
{
    /// <summary>
    /// Starts as an empty list through the collection expression, so callers can add volumes
    /// directly, whereas the lists declared below start as null.
    /// </summary>
    public List<FiscalTransportadoraVolumeCommand> TransportadoraVolumes { get; set; } = [];

    /// <summary>
    /// The constructor only copies its arguments into properties declared on BaseFiscalCommand or
    /// its bases, with nothing computed or checked. TotalNota is kept as passed even if it
    /// disagrees with the partial totals. DataSaida is the only nullable date, while
    /// DataAutorizacao must always receive a value.
    /// </summary>
    public InserirFiscalCommand(Guid id, Guid pessoaId, DateTime dataNota, Guid fiscalNaturezaId, EFiscalTipoOperacao operacao, EFiscalModalidadeFrete modalidadeFrete, DateTime? dataSaida, decimal totalProduto, decimal totalDesconto, decimal totalIpi, decimal baseIcms, decimal totalIcms, decimal baseIcmsSt, decimal totalIcmsSt, decimal totalPis, decimal totalCofins, decimal totalFrete, decimal totalServico, decimal totalOutros, decimal totalFCP, decimal totalNota, decimal aliquotaUf, EFiscalTipoEmissao tipoEmissao, string modelo, string cpf, int codigoChave, byte empresaId, EFiscalSituacaoDocumento situacao, string chaveAcesso, DateTime dataAutorizacao, string protocolo, string digestValue, string xml, EFiscalConsumidor consumidor, EFiscalPresencaConsumidor presencaConsumidor, string observacao)
    {
        Id = id;
        PessoaId = pessoaId;
        DataNota = dataNota;
        FiscalNaturezaId = fiscalNaturezaId;
        Operacao = operacao;
        ModalidadeFrete = modalidadeFrete;
        DataSaida = dataSaida;
        TotalProduto = totalProduto;
        TotalDesconto = totalDesconto;
        TotalIpi = totalIpi;
        BaseIcms = baseIcms;
        TotalIcms = totalIcms;
        BaseIcmsSt = baseIcmsSt;
        TotalIcmsSt = totalIcmsSt;
        TotalPis = totalPis;
        TotalCofins = totalCofins;
        TotalFrete = totalFrete;
        TotalServico = totalServico;
        TotalOutros = totalOutros;
        TotalFCP = totalFCP;
        TotalNota = totalNota;
        AliquotaUf = aliquotaUf;
        TipoEmissao = tipoEmissao;
        Modelo = modelo;
        Cpf = cpf;
        CodigoChave = codigoChave;
        EmpresaId = empresaId;
        Situacao = situacao;
        ChaveAcesso = chaveAcesso;
        Protocolo = protocolo;
        DataAutorizacao = dataAutorizacao;
        DigestValue = digestValue;
        Xml = xml;
        Consumidor = consumidor;
        PresencaConsumidor = presencaConsumidor;
        Observacao = observacao;
    }

    public List<FiscalProdutoCommand> Produtos { get; set; }
    public List<FiscalPagamentoCommand> Pagamentos { get; set; }
    public List<Guid> VendasId { get; set; }
    public List<string> ReferenciaNFe { get; set; }
    public FiscalChaveAcessoCommand Autorizacao { get; set; }
    public FiscalTransportadoraCommand Transportadora { get; set; }
    public FiscalTransportadoraVeiculoCommand TransportadoraVeiculo { get; set; }

    /// <summary>
    /// A plain flag with no logic attached here, which stays false unless the caller sets it.
    /// </summary>
    public bool AtualizarNumeroNotaEmpresa { get; set; }
}
