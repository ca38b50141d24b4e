/*
 * Holds one fiscal document's header data as properties with private setters: identifiers, note
 * number and series, dates, tax totals and several enum-coded classifications. It also exposes
 * navigation properties to related entities and collections. Values are set through the
 * constructor. Afterwards, internal methods can change only the series, number, date and person
 * id, and a public method can change the situation. No setter checks anything; consistency is
 * judged only when EhValido runs the FiscalScopes rules and stores the outcome in the inherited
 * ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Scopes;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.ControleFiscal.Entities;

/// <summary>
/// Derives from Entity, which supplies the Id and ValidationResult members assigned here and the
/// EhValido method this class overrides.
/// </summary>
public class Fiscal : Entity
{
    /// <summary>
    /// Leaves every property at its default, so an instance made this way has empty Guids and null
    /// strings and collections until something fills them; being protected, only derived types or
    /// reflection can call it.
    /// </summary>
    protected Fiscal() { }

    /// <summary>
    /// Copies each argument unchanged and recomputes or cross-checks nothing, so TotalNota is
    /// stored as passed even if it disagrees with TotalProduto, TotalDesconto and the other totals;
    /// invalid combinations are accepted here and only surface through EhValido.
    /// </summary>
    public Fiscal(Guid id, Guid lancamentoId, Guid pessoaId, DateTime dataNota, int numeroNota, int serie, Guid fiscalNaturezaId,
                  EFiscalTipoOperacao operacao, EFiscalModalidadeFrete modalidadeFrete, DateTime? dataSaida, decimal totalProduto, 
                  decimal totalDesconto, decimal totalIpi, decimal baseIcms, decimal totalIcms, decimal baseIcmsSt, decimal totalIcmsSt, 
                  decimal totalPis, decimal totalCofins, decimal totalFrete, decimal totalServico, decimal totalOutros, decimal totalFCP, 
                  decimal totalNota, decimal aliquotaUf, EFiscalTipoEmissao tipoEmissao, string modelo, CPFCNPJ cpf, int codigoChave, byte empresaId, 
                  EFiscalSituacaoDocumento situacao, EFiscalConsumidor consumidor, EFiscalPresencaConsumidor presencaConsumidor, string observacao)
    {
        Id = id;
        LancamentoId = lancamentoId;
        PessoaId = pessoaId;
        DataNota = dataNota;
        NumeroNota = numeroNota;
        Serie = serie;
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
        Consumidor = consumidor;
        PresencaConsumidor = presencaConsumidor;
        Observacao = observacao;
    }

    /// <summary>
    /// Internal, so only code in the same assembly can renumber or redate the document; none of
    /// these mutators re-runs validation, so a caller that needs a checked state must call EhValido
    /// afterwards.
    /// </summary>
    internal void AlterarSerie(int serie)
    {
        Serie = serie;
    }

    internal void AlterarNumeroNota(int numeroNota)
    {
        NumeroNota = numeroNota;
    }

    internal void AlterarDataNota(DateTime dataNota)
    {
        DataNota = dataNota;
    }

    public Guid LancamentoId { get; private set; }
    public Guid PessoaId { get; private set; }
    public DateTime DataNota { get; private set; }
    public int NumeroNota { get; private set; }
    public int Serie { get; private set; }
    public Guid FiscalNaturezaId { get; private set; }
    public EFiscalTipoOperacao Operacao { get; private set; }
    public EFiscalModalidadeFrete ModalidadeFrete { get; private set; }
    /// <summary>
    /// Nullable, so a document may carry no exit date, unlike DataNota.
    /// </summary>
    public DateTime? DataSaida { get; private set; }
    public decimal TotalProduto { get; private set; }
    public decimal TotalDesconto { get; private set; }
    public decimal TotalIpi { get; private set; }
    public decimal BaseIcms { get; private set; }
    public decimal TotalIcms { get; private set; }
    public decimal BaseIcmsSt { get; private set; }
    public decimal TotalIcmsSt { get; private set; }
    public decimal TotalPis { get; private set; }
    public decimal TotalCofins { get; private set; }
    public decimal TotalFrete { get; private set; }
    public decimal TotalServico { get; private set; }
    public decimal TotalOutros { get; private set; }
    public decimal TotalFCP { get; private set; }
    public decimal TotalNota { get; private set; }
    public decimal AliquotaUf { get; private set; }
    public EFiscalTipoEmissao TipoEmissao { get; private set; }
    public string Modelo { get; private set; }
    public CPFCNPJ Cpf { get; private set; }
    public int CodigoChave { get; private set; }
    /// <summary>
    /// Stored as a byte, so company ids are limited to the range 0 to 255.
    /// </summary>
    public byte EmpresaId { get; private set; }
    public EFiscalSituacaoDocumento Situacao { get; private set; }
    public EFiscalConsumidor Consumidor { get; private set; }
    public EFiscalPresencaConsumidor PresencaConsumidor { get; private set; }
    public string Observacao { get; private set; }

    /// <summary>
    /// These navigation properties have public setters and are not kept in step with the id
    /// properties above, so a changed key and its loaded related object can disagree.
    /// </summary>
    public virtual Pessoa Pessoa { get; set; }
    public virtual Lancamento Lancamento { get; set; }
    public virtual FiscalNatureza FiscalNatureza { get; set; }
    public virtual Empresa Empresa { get; set; }
    public virtual ICollection<FiscalProduto> Produtos { get; set; }
    public virtual FiscalPedido DocumentoFiscalPedido { get; set; }
    public virtual ICollection<FiscalEvento> FiscalEventos { get; set; }
    public virtual ICollection<FiscalReferenciaCupom> ReferenciasCupom { get; set; }
    public virtual ICollection<FiscalReferenciaNFe> ReferenciasNFe { get; set; }
    public virtual ICollection<FiscalPagamento> Pagamentos { get; set; }
    public virtual ICollection<FiscalPedido> FiscalPedidos { get; set; }
    public virtual ICollection<FiscalChaveAcesso> FiscalChavesAcesso { get; set; }
    public virtual FiscalTransportadora Transportadora { get; set; }
    public virtual FiscalTransportadoraVeiculo TransportadoraVeiculo { get; set; }
    public virtual ICollection<FiscalTransportadoraVolume> Volumes { get; set; }

    /// <summary>
    /// Builds a new FiscalScopes on each call and overwrites ValidationResult with its result, so
    /// the stored result describes the state at the latest call, not at construction.
    /// </summary>
    public override bool EhValido()
    {
        var fiscalScopes = new FiscalScopes();
        ValidationResult = fiscalScopes.Validate(this);
        return ValidationResult.IsValid;
    }
    /// <summary>
    /// Public, unlike the other mutators, and accepts any value without looking at the current
    /// situation, so any transition is allowed here.
    /// </summary>
    public void AlteraSituacaoDocumento(EFiscalSituacaoDocumento situacao)
    {
        Situacao = situacao;
    }

    /// <summary>
    /// Only the key changes; an already loaded Pessoa still refers to the previous person until it
    /// is reassigned.
    /// </summary>
    internal void TrocarPessoaId(Guid pessoaId)
    {
        PessoaId = pessoaId;
    }
}
