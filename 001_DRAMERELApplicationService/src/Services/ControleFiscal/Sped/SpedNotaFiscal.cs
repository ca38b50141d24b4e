/*
 * Holds one fiscal document's header totals and its products, and turns them into pipe-delimited
 * SPED EFD text lines: the C100 header, C170 items, C175 PIS/COFINS summaries, C190 ICMS summaries
 * and the C800/C850 records. Several getters rewrite stored values on read depending on
 * SimplesNacional, Modelo, Finalidade and TotalFrete, so what is printed can differ from what was
 * set. RegistrosC170 and RegistroC850 each rebuild the shared RegistrosAnaliticos list that
 * RegistroC190 then prints, so one of them must run first. RegistrosC175 fills and caches the
 * PIS/COFINS groups that RegistroC100 reads for own-issued model 65 documents. CorrigeValores,
 * RegistroC850 and RegistroC100 change product or header values as a side effect.
 */
using Include.Core.Enums;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Services.ControleFiscal.Sped.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped;

/// <summary>
/// An instance is filled by the constructor, then by the settable properties it does not take
/// (SimplesNacional, Cpf, Finalidade), then by AdicionarProduto; the record methods read that
/// state.
/// </summary>
public class SpedNotaFiscal
{
    #region PROPRIEDADES

    /// <summary>
    /// The model defaults to "55" until the constructor sets it; PessoaId and RegistroC100 compare
    /// against this string.
    /// </summary>
    private string _modelo = "55";
    private Guid? _pessoaId;
    private EFiscalSituacaoDocumento _situacao;
    private decimal _totalOutras;
    private decimal _baseIcms;
    private decimal _totalIcms;
    private decimal _baseIcmsSt;
    private decimal _valorIcmsSt;
    private EFiscalModalidadeFrete _indicacaoFrete;
    /// <summary>
    /// Stays null until the first RegistrosC175 call, after which it serves as the cache for every
    /// later call.
    /// </summary>
    private List<string> registrosC175;
    private List<SpedNotaFiscalProduto> _produtos = [];

    public decimal ValorIcms { get; set; }
    /// <summary>
    /// Reads as null for any model other than "55", even when an id was stored, so a model 65 C100
    /// line prints an empty participant field.
    /// </summary>
    public Guid? PessoaId { get => Modelo != "55" ? null : _pessoaId; set => _pessoaId = value; }
    public string Modelo { get => _modelo; set => _modelo = value; }
    public string Cpf { get; set; }
    public EFiscalFinalidade Finalidade { get; set; }
    /// <summary>
    /// A return (Devolucao) that is not cancelled always reads as Complementar. The setter stores
    /// the raw value, so cancelling a return still reads back as Cancelado.
    /// </summary>
    public EFiscalSituacaoDocumento Situacao { get => Finalidade == EFiscalFinalidade.Devolucao && _situacao != EFiscalSituacaoDocumento.Cancelado ? EFiscalSituacaoDocumento.Complementar : _situacao; set => _situacao = value; }
    public int Serie { get; set; }
    public int NumeroNota { get; set; }
    public string ChaveAcesso { get; set; }
    public DateTime DataEmissao { get; set; }
    public DateTime? DataSaida { get; set; }
    public decimal TotalNota { get; set; }
    public bool SimplesNacional { get; set; }
    public decimal Desconto { get; set; }
    public decimal Abatimento { get; set; }
    public decimal TotalProdutos { get; set; }
    public decimal TotalFrete { get; set; }
    public decimal TotalSeguro { get; set; }
    /// <summary>
    /// Under Simples Nacional the stored value plus each product's ST ICMS is returned, summed on
    /// every read, so products added after the constructor count too. Example: stored 5.00 with
    /// products carrying 2.00 and 3.00 of ST reads as 10.00.
    /// </summary>
    public decimal TotalOutras { get => SimplesNacional ? _totalOutras + Produtos.Sum(x => x.ValorIcmsSt) : _totalOutras; set => _totalOutras = value; }
    public decimal BaseIcms { get => _baseIcms; set => _baseIcms = value; }
    /// <summary>
    /// Reads and writes _totalIcms; the constructor's valorICMS goes to ValorIcms instead, so this
    /// starts at zero.
    /// </summary>
    public decimal MyProperty { get => _totalIcms; set => _totalIcms = value; }
    /// <summary>
    /// Both ST properties read as zero under Simples Nacional while keeping the stored value, so
    /// turning SimplesNacional off restores it. RegistroC800 can clear _baseIcmsSt directly.
    /// </summary>
    public decimal BaseIcmsSt { get => SimplesNacional ? 0 : _baseIcmsSt; set => _baseIcmsSt = value; }
    public decimal DevolucaoSt { get; set; }
    public decimal RessarcimentoSt { get; set; }
    public decimal ValorIcmsSt { get => SimplesNacional ? 0 : _valorIcmsSt; set => _valorIcmsSt = value; }
    public decimal ValorIpi { get; set; }
    public decimal ValorPis { get; set; }
    public decimal ValorCofins { get; set; }
    public decimal ValorPisSt { get; set; }
    public decimal ValorCofinsSt { get; set; }
    public EFiscalTipoOperacao Operacao { get; set; }
    public ESpedEmitente Emitente { get; set; }
    public ESpedFormaPagamento FormaPagamento { get; set; }
    /// <summary>
    /// A document with no freight amount always reports SemOcorrenciaTransporte, whatever
    /// modality was set.
    /// </summary>
    public EFiscalModalidadeFrete IndicacaoFrete { get => TotalFrete == decimal.Zero ? EFiscalModalidadeFrete.SemOcorrenciaTransporte : _indicacaoFrete; set => _indicacaoFrete = value; }
    /// <summary>
    /// Products can only be added through AdicionarProduto; the wrapper blocks list changes but not
    /// changes to the items, which CorrigeValores and RegistroC850 make.
    /// </summary>
    public IReadOnlyList<SpedNotaFiscalProduto> Produtos => _produtos.AsReadOnly();
    public bool EFD_Pis_Cofins { get; set; }
    #endregion

    #region CONSTRUTOR

    /// <summary>
    /// Copies each argument into its property setter. Because PessoaId, Situacao and IndicacaoFrete
    /// only apply their rules on read, the order of these assignments does not affect what those
    /// getters return.
    /// </summary>
    public SpedNotaFiscal(string codigoModelo, int serie, int numeroNota, string chaveNFe, Guid pessoaId, DateTime dataEmissao,
        DateTime? dataSaida, decimal totalNota, decimal desconto, decimal abatimento, decimal totalProdutos, decimal totalFrete, decimal totalSeguro,
        decimal totalOutras, decimal baseICMS, decimal valorICMS, decimal baseICMSST, decimal valorICMSST, decimal valorIPI, decimal valorPIS,
        decimal valorCofins, decimal valorPISST, decimal valorCofinsST, EFiscalTipoOperacao operacao, ESpedEmitente emitente, ESpedFormaPagamento formaPagamento, EFiscalModalidadeFrete indicacaoFrete,
        EFiscalSituacaoDocumento situacao,bool efdPisCofins)
    {
        this.PessoaId = pessoaId;
        this.Modelo = codigoModelo;
        this.Situacao = situacao;
        this.Serie = serie;
        this.NumeroNota = numeroNota;
        this.ChaveAcesso = chaveNFe;
        this.DataEmissao = dataEmissao;
        this.DataSaida = dataSaida;
        this.TotalNota = totalNota;
        this.Desconto = desconto;
        this.Abatimento = abatimento;
        this.TotalProdutos = totalProdutos;
        this.TotalFrete = totalFrete;
        this.TotalSeguro = totalSeguro;
        this.TotalOutras = totalOutras;
        this.BaseIcms = baseICMS;
        this.ValorIcms = valorICMS;
        this.BaseIcmsSt = baseICMSST;
        this.ValorIcmsSt = valorICMSST;
        this.ValorIpi = valorIPI;
        this.ValorPis = valorPIS;
        this.ValorCofins = valorCofins;
        this.ValorPisSt = valorPISST;
        this.ValorCofinsSt = valorCofinsST;
        this.Operacao = operacao;
        this.Emitente = emitente;
        this.FormaPagamento = formaPagamento;
        this.IndicacaoFrete = indicacaoFrete;
        this.EFD_Pis_Cofins = efdPisCofins;
    }
    #endregion

    #region METODOS

    /// <summary>
    /// Per-group ICMS totals, replaced by RegistrosC170 and RegistroC850 and printed by
    /// RegistroC190.
    /// </summary>
    private List<RegistroAnalitico> RegistrosAnaliticos = new();
    /// <summary>
    /// Per-group PIS/COFINS totals, filled once by RegistrosC175 and read by RegistroC100.
    /// </summary>
    private List<RegistroAnalitico> RegistrosAnaliticosPisCofins = new();
    /// <summary>
    /// Appends in call order; the record methods emit items and groups in this order, and
    /// CorrigeValores hands leftover cents to the earliest products.
    /// </summary>
    public void AdicionarProduto(SpedNotaFiscalProduto produto)
    {
        _produtos.Add(produto);

        // Only a Regular document switches to ModeloECF. The check goes through the Situacao
        // getter, so a non-cancelled return reads as Complementar and never switches.
        if (produto.Cfop.EndsWith("929") && this.Situacao == EFiscalSituacaoDocumento.Regular)
        {
            this.Situacao = EFiscalSituacaoDocumento.ModeloECF;
        }
    }

    /// <summary>
    /// Builds the C100 line. ICMS base and value come only from products with no ST ICMS, while the
    /// ST base sums every product: products (base 100, ICMS 18, ST 0) and (base 50, ICMS 9, ST 4,
    /// ST base 60) print ICMS base 100, ICMS 18 and ST base 60. ValorPis and ValorCofins are
    /// overwritten with product sums, replacing the values passed to the constructor.
    /// </summary>
    public string RegistroC100()
    {
        decimal baseicms = 0;
        decimal valoricms = 0;
        decimal ipi = 0;
        decimal basestficms = 0;

        // Zeroing first makes repeated calls give the same totals instead of adding onto the
        // previous ones.
        ValorPis = 0;
        ValorCofins = 0;

        foreach (SpedNotaFiscalProduto p in this.Produtos)
        {
            if (p.ValorIcmsSt == 0)
            {
                baseicms += p.BaseIcms;
                valoricms += p.ValorIcms;
            }

            basestficms += p.BaseIcmsSt;

            ValorPis += p.ValorPis;
            ValorCofins += p.ValorCofins;
            ipi += p.ValorIpi;
        }

        // For own-issued model 65 documents under EFD PIS/COFINS the totals are taken from the
        // C175 groups instead, and that call also builds and caches the C175 lines.
        if (this.Emitente == ESpedEmitente.Propria && this.Modelo == "65" && this.EFD_Pis_Cofins == true)
        {
            this.RegistrosC175();

            ValorPis = 0;
            ValorCofins = 0;

            foreach (RegistroAnalitico ra in this.RegistrosAnaliticosPisCofins)
            {
                ValorPis += ra.TotalPis;
                ValorCofins += ra.TotalCofins;
            }
        }

        // Full layout, for model 55 or any EFD PIS/COFINS file. The participant comes from the
        // PessoaId getter, so it is empty here for non-55 models, and the ST value is the header
        // ValorIcmsSt rather than a product sum.
        if (this.Modelo == "55" || this.EFD_Pis_Cofins == true)
        {
            if (Situacao == EFiscalSituacaoDocumento.Cancelado)
            {
                // Cancelled documents print only the identifying fields; participant and every
                // value are left empty.
                return $"|C100|{(int)this.Operacao}|{(int)this.Emitente}||{this.Modelo}|{((int)Situacao).ToString("00")}|{this.Serie}|{this.NumeroNota}|{this.ChaveAcesso}|||||||||||||||||||||";
            }

            // Situacao prints as two digits, for example 2 as "02". The '#' placeholders add no
            // width: each value prints with at least one integer digit, two decimals and no
            // grouping, using the current culture's decimal separator.
            return $"|C100|{(int)this.Operacao}|{(int)this.Emitente}|{this.PessoaId}|{this.Modelo}|{((int)Situacao).ToString("00")}|{this.Serie}|{this.NumeroNota}|{this.ChaveAcesso}|{FuncoesSped.FormatoData(this.DataEmissao)}|{FuncoesSped.FormatoData(this.DataSaida)}|{this.TotalNota.ToString("#############0.00")}|{(int)this.FormaPagamento}|" +
            $"{this.Desconto.ToString("##############0.00")}|{this.Abatimento.ToString("################0.00")}|{this.TotalProdutos.ToString("###############0.00")}|{(int)this.IndicacaoFrete}|{this.TotalFrete.ToString("##############0.00")}|{this.TotalSeguro.ToString("#############0.00")}|{this.TotalOutras.ToString("############0.00")}|" +
            $"{baseicms.ToString("##############0.00")}|{valoricms.ToString("###############0.00")}|{basestficms.ToString("##############0.00")}|{this.ValorIcmsSt.ToString("#################0.00")}|{ipi.ToString("###############0.00")}|{this.ValorPis.ToString("###########0.00")}|{this.ValorCofins.ToString("###############0.00")}|{this.ValorPisSt.ToString("###############0.00")}|{this.ValorCofinsSt.ToString("#############0.00")}|";
        }

        // Remaining case is a model other than 55 outside EFD PIS/COFINS, which uses the same
        // short form when cancelled.
        if (Situacao == EFiscalSituacaoDocumento.Cancelado)
        {
            return $"|C100|{(int)this.Operacao}|{(int)this.Emitente}||{this.Modelo}|{((int)Situacao).ToString("00")}|{this.Serie}|{this.NumeroNota}|{this.ChaveAcesso}|||||||||||||||||||||";
        }

        // The participant is printed only for model "01", and every field after the ICMS value is
        // left empty.
        return $"|C100|{(int)this.Operacao}|{(int)this.Emitente}|{(this.Modelo == "01" ? this.PessoaId?.ToString() : "")}|{this.Modelo}|{((int)Situacao).ToString("00")}|{this.Serie}|{this.NumeroNota}|{this.ChaveAcesso}|{FuncoesSped.FormatoData(this.DataEmissao)}|{FuncoesSped.FormatoData(this.DataSaida)}|{this.TotalNota.ToString("#############0.00")}|{(int)this.FormaPagamento}|" +
            $"{this.Desconto.ToString("##############0.00")}|{this.Abatimento.ToString("################0.00")}|{this.TotalProdutos.ToString("###############0.00")}|{(int)this.IndicacaoFrete}|{this.TotalFrete.ToString("##############0.00")}|{this.TotalSeguro.ToString("#############0.00")}|{this.TotalOutras.ToString("############0.00")}|" +
            $"{baseicms.ToString("##############0.00")}|{valoricms.ToString("###############0.00")}||||||||";
    }

    /// <summary>
    /// Reconciles products with the header when discount, product total or other costs differ from
    /// the product sums after rounding to three decimals. Each line receives a share of the header
    /// figure proportional to its quantity times price; the sums read xOutros while the adjustments
    /// write Outros.
    /// </summary>
    public void CorrigeValores()
    {
        decimal somaDescontos = Produtos.Sum(x => x.Desconto);
        decimal somaProdutos = Produtos.Sum(x => x.Quantidade * x.Preco);
        var somaOutros = Produtos.Sum(x => x.xOutros);

        if (Math.Round(this.Desconto, 3) != Math.Round(somaDescontos,3) || Math.Round(this.TotalProdutos, 3) != Math.Round(somaProdutos,3) || Math.Round(this.TotalOutras, 3) != Math.Round(somaOutros,3))
        {
            var diferencasProduto = this.TotalProdutos - somaProdutos;

            var perc = 0m;
            foreach (var prod in this.Produtos)
            {
                // The share uses the line value before its price is adjusted in this same pass. A
                // zero sum of line values throws DivideByZeroException here.
                perc = (prod.Quantidade * prod.Preco) / somaProdutos;

                // Each adjustment runs only for a total that differs exactly, so a matching figure
                // keeps its per-line values.
                if (this.Desconto != somaDescontos)
                {
                    // Rounding each share to cents can leave a small gap, settled after the loop.
                    prod.Desconto = Math.Round(this.Desconto * perc, 2);
                }

                if (this.TotalProdutos != somaProdutos)
                {
                    // The new price is the adjusted line value divided by quantity and is not
                    // rounded; a zero quantity throws DivideByZeroException.
                    prod.Preco = ((prod.Quantidade * prod.Preco) + (diferencasProduto * perc)) / prod.Quantidade;
                }

                if (this.TotalOutras != somaOutros)
                {
                    prod.Outros = Math.Round(this.TotalOutras * perc, 2);
                }
            }

            // Summing again after the adjustment exposes the cent-level leftover from rounding.
            somaDescontos = Produtos.Sum(x => x.Desconto);
            somaProdutos = Produtos.Sum(x => x.Quantidade * x.Preco);
            somaOutros = Produtos.Sum(x => x.xOutros);

            // The leftover goes out one cent per product in list order until none remains.
            // Example: header discount 10.00 over three equal lines gives 3.33 each, sum 9.99, so
            // the first line gets 0.01 and becomes 3.34.
            if (somaDescontos != Desconto)
            {
                var decaimento = Desconto - somaDescontos;
                foreach (var prod in Produtos)
                {
                    prod.Desconto += 0.01m;

                    decaimento -= 0.01m;

                    if (decaimento <= 0) break;
                }
            }

            // The same one-cent pass settles other costs.
            if (somaOutros != TotalOutras)
            {
                var decaimento = TotalOutras - somaOutros;
                foreach (var prod in Produtos)
                {
                    prod.Outros += 0.01m;

                    decaimento -= 0.01m;

                    if (decaimento <= 0) break;
                }
            }
        }
    }

    /// <summary>
    /// Prints one C190 line per group that RegistrosC170 or RegistroC850 last built; before either
    /// has run the list is empty and nothing is returned. Under EFD PIS/COFINS no lines are
    /// produced and the ST totals below are left untouched.
    /// </summary>
    public List<string> RegistroC190()
    {
        List<string> retorno = new();

        foreach (RegistroAnalitico r in this.RegistrosAnaliticos)
        {
            if (!this.EFD_Pis_Cofins)
            {
                // The reduction field is operation value minus ICMS base when the group carries
                // any reduction, else zero; for example operation 1000 and base 600 give 400.
                retorno.Add($"|C190|{r.CstIcms}|{r.Cfop}|{r.AliquotaIcms.ToString("#####0.00")}|{r.ValorOperacao.ToString("############0.00")}|" +
                    $"{r.BaseIcms.ToString("############0.00")}|{r.ValorIcms.ToString("###########0.00")}|" +
                    $"{r.BaseIcmsSt.ToString("##########0.00")}|{r.ValorIcmsSt.ToString("############0.00")}|" +
                    $"{(r.ValorReducaoBaseIcms > 0 ? r.ValorOperacao - r.BaseIcms : 0).ToString("############0.00")}" +
                    $"|{r.ValorIpi.ToString("###########0.00")}|{r.CodigoObservacao}|");

                // Return CFOPs add the group's ST ICMS to DevolucaoSt, and 1603/2603 add it to
                // RessarcimentoSt. These add onto existing values on every call, so a second call
                // counts each group again.
                switch (r.Cfop)
                {
                    case "1410":
                    case "1660":
                    case "2410":
                    case "2660":
                    case "1411":
                    case "1661":
                    case "2411":
                    case "2661":
                    case "1414":
                    case "2414":
                    case "1415":
                    case "2415":
                    case "1662":
                    case "2662":

                        this.DevolucaoSt += r.ValorIcmsSt;

                        break;
                    case "1603":
                    case "2603":

                        this.RessarcimentoSt += r.ValorIcmsSt;

                        break;
                }
            }
        }

        return retorno;
    }

    /// <summary>
    /// Builds one C800 line with the model field fixed at 59. Any product with CFOP 1403 clears the
    /// stored ST base through the field, bypassing the setter.
    /// </summary>
    public string RegistroC800()
    {
        decimal valorIcms = 0;
        decimal baseIcms = 0;
        var achouCupomFiscal = false;

        foreach (SpedNotaFiscalProduto prod in Produtos)
        {
            baseIcms += prod.BaseIcms;
            valorIcms += prod.ValorIcms;

            if (prod.Cfop == "1403")
            {
                achouCupomFiscal = true;
            }
        }

        if (achouCupomFiscal)
        {
            this._baseIcmsSt = 0;
        }

        // Parsing back to int drops any leading zeros, and the number then prints with at least
        // six digits, for example 123 as "000123".
        NumeroNota = int.Parse(NumeroNota.ToString().FormataTexto(9, EAlinhamentoTexto.DIREITA, "0"));

        // Cancelled or denied documents keep only the situation, number and key fields. The key
        // needs at least 31 characters for the nine-character substring from index 22, otherwise
        // Substring throws ArgumentOutOfRangeException.
        if (Situacao == EFiscalSituacaoDocumento.Cancelado || Situacao == EFiscalSituacaoDocumento.Denegado)
        {
            return $"|C800|59|{((int)Situacao).ToString("00")}|{NumeroNota.ToString("000000")}||||||{ChaveAcesso.Substring(22, 9)}|{ChaveAcesso}|||||||";
        }

        // PIS and COFINS are left empty when zero; the last two value fields are fixed text.
        return $"|C800|59|{((int)Situacao).ToString("00")}|{NumeroNota.ToString("000000")}|{DataEmissao.ToString("ddMMyyyy")}|{TotalNota.ToString("#################0.00")}|{(ValorPis == decimal.Zero ? "" : ValorPis.ToString("#################0.00"))}|{(ValorCofins == decimal.Zero ? "" : ValorCofins.ToString("#################0.00"))}|{Cpf.RetornaNumeros()}|{ChaveAcesso.Substring(22, 9)}|{ChaveAcesso}|{Desconto.ToString("#################0.00")}|{TotalProdutos.ToString("#################0.00")}|{TotalOutras.ToString("#################0.00")}|{valorIcms.ToString("#################0.00")}|0,00|0,00|";
    }

    /// <summary>
    /// Rebuilds RegistrosAnaliticos, merging products that Mesmo matches on CST, CFOP and ICMS
    /// rate, and prints one C850 line per group. Cancelled or denied documents return an empty list
    /// before the rebuild, so groups from an earlier call stay in place for RegistroC190.
    /// </summary>
    public List<string> RegistroC850()
    {
        List<string> retorno = new();

        if (Situacao == EFiscalSituacaoDocumento.Cancelado || Situacao == EFiscalSituacaoDocumento.Denegado)
        {
            return retorno;
        }

        this.RegistrosAnaliticos = new List<RegistroAnalitico>();
        RegistroAnalitico ra = null;

        decimal valorOperacao = 0;
        decimal arredondamento = 0;

        foreach (SpedNotaFiscalProduto p in this.Produtos)
        {
            arredondamento = Math.Round(p.Total, 2) + p.ValorIpi + p.ValorIcmsSt;

            // Changes the product itself: on entries CST 1 becomes 50, which later item records
            // then print.
            if (Operacao == EFiscalTipoOperacao.Entrada && p.CstPisCofins == 1)
            {
                p.CstPisCofins = 50;
            }

            ra = this.RegistrosAnaliticos.Where(x => x.Mesmo(p.OrigemMaisCstIcms, p.Cfop, p.AliquotaIcms)).FirstOrDefault();

            // The group's operation value adds up each product's ValorContabil.
            arredondamento = p.ValorContabil;
            valorOperacao += arredondamento;

            if (ra == null)
            {
                // ST, IPI and the observation code stay zero or empty in these groups; only
                // operation value, ICMS base, ICMS value and reduction accumulate.
                this.RegistrosAnaliticos.Add(new RegistroAnalitico(p.OrigemMaisCstIcms, p.Cfop, p.AliquotaIcms, arredondamento, p.BaseIcms, p.ValorIcms, 0.00m, 0.00m, p.ValorReducaoIcms, 0.00m, "", p.ContaAnalitica));
            }
            else
            {
                ra.ValorOperacao += arredondamento;
                ra.BaseIcms += p.BaseIcms;
                ra.BaseIcmsSt += 0.00m;
                ra.ValorIcms += p.ValorIcms;
                ra.ValorIcmsSt += 0.00m;
                ra.ValorIpi += 0.00m;
                ra.ValorReducaoBaseIcms += p.ValorReducaoIcms;
            }
        }

        this.RegistrosAnaliticos.ForEach(r =>
        {
            retorno.Add($"|C850|{r.CstIcms}|{r.Cfop}|{r.AliquotaIcms.ToString("#####0.00")}|{r.ValorOperacao.ToString("############0.00")}|" +
                $"{r.BaseIcms.ToString("############0.00")}|{r.ValorIcms.ToString("###########0.00")}||");
        });

        return retorno;
    }

    /// <summary>
    /// Prints one C170 line per product and, in the same pass, rebuilds RegistrosAnaliticos with
    /// full ICMS, ST and IPI totals for RegistroC190.
    /// </summary>
    public List<string> RegistrosC170()
    {
        RegistroAnalitico ra = null;
        List<string> retorno = new();
        this.RegistrosAnaliticos = new List<RegistroAnalitico>();

        decimal valorOperacao = 0;
        decimal arredondamento = 0;
        decimal valorReducao = 0;
        foreach (SpedNotaFiscalProduto p in Produtos)
        {
            // Math.Round's default rounds half to even: 3 x 3.335 = 10.005 becomes 10.00.
            arredondamento = Math.Round(p.Quantidade * p.Preco, 2);

            // Outside EFD PIS/COFINS the item value is the rounded line value and the
            // quantity-based PIS/COFINS fields are filled; the EFD layout prints value minus
            // discount (10.00 with 1.00 off prints 9.00), leaves those fields empty and drops the
            // final fixed field. In both, the PIS/COFINS base prints only for CST 1 or 50, ST ICMS
            // prints zero under Simples Nacional, and FiscalNaturezaId's text needs at least ten
            // characters for Substring(0, 10).
            if (!this.EFD_Pis_Cofins)
            {
                retorno.Add($"|C170|{p.Sequencial}|{p.ProdutoId}|{p.Descricao}|{p.Quantidade.ToString("############0.00000")}|{p.Unidade}|{arredondamento.ToString("###########0.00")}|{p.Desconto.ToString("##########0.00")}|{(int)p.MovimentacaoFisica}|{p.OrigemMaisCstIcms}|{p.Cfop}|{(p.FiscalNaturezaId.ToString()).Substring(0, 10)}|{p.BaseIcms.ToString("#############0.00")}|{p.AliquotaIcms.ToString("###########0.00")}|{p.ValorIcms.ToString("#########0.00")}|{p.BaseIcmsSt.ToString("###########0.00")}|{p.AliquotaIcmsSt.ToString("###0.00")}|{(SimplesNacional ? 0 : p.ValorIcmsSt).ToString("#########0.00")}|{(int)p.ApuracaoIpi}|{(p.CstIpi)}|{(p.EnquadramentoIpi)}|{p.BaseIpi.ToString("#############0.00")}|{p.AliquotaIpi.ToString("###0.00")}|{p.ValorIpi.ToString("##########0.00")}|{p.CstPisCofins.ToString("00")}|{((p.CstPisCofins == 1 || p.CstPisCofins == 50) ? p.BasePisCofins : 0).ToString("###########0.00")}|{p.AliquotaPis.ToString("###0.0000")}|{p.QuantidadeBasePis.ToString("######0.000")}|{p.AliquotaPisReais.ToString("##0.0000")}|{p.ValorPis.ToString("#############0.00")}|{(p.CstPisCofins).ToString("00")}|{((p.CstPisCofins == 1 || p.CstPisCofins == 50) ? p.BasePisCofins : 0).ToString("###########0.00")}|{p.AliquotaCofins.ToString("#0.0000")}|{p.QuantidadeBaseCofins.ToString("##########0.000")}|{p.AliquotaCofinsReais.ToString("##0.0000")}|{p.ValorCofins.ToString("###########0.00")}|{p.ContaAnalitica}|0,00|");
            }
            else
            {
                retorno.Add($"|C170|{p.Sequencial}|{p.ProdutoId}|{p.Descricao}|{p.Quantidade.ToString("############0.00000")}|{p.Unidade}|{(arredondamento - p.Desconto).ToString("###########0.00")}|{p.Desconto.ToString("##########0.00")}|{(int)p.MovimentacaoFisica}|{p.OrigemMaisCstIcms}|{p.Cfop}|{(p.FiscalNaturezaId.ToString()).Substring(0, 10)}|{p.BaseIcms.ToString("#############0.00")}|{p.AliquotaIcms.ToString("###########0.00")}|{p.ValorIcms.ToString("#########0.00")}|{p.BaseIcmsSt.ToString("###########0.00")}|{p.AliquotaIcmsSt.ToString("###0.00")}|{(SimplesNacional ? 0 : p.ValorIcmsSt).ToString("#########0.00")}|{(int)p.ApuracaoIpi}|{(p.CstIpi)}|{(p.EnquadramentoIpi)}|{p.BaseIpi.ToString("#############0.00")}|{p.AliquotaIpi.ToString("###0.00")}|{p.ValorIpi.ToString("##########0.00")}|{p.CstPisCofins.ToString("00")}|{((p.CstPisCofins == 1 || p.CstPisCofins == 50) ? p.BasePisCofins : 0).ToString("###########0.00")}|{p.AliquotaPis.ToString("###0.0000")}|||{p.ValorPis.ToString("#############0.00")}|{p.CstPisCofins.ToString("00")}|{((p.CstPisCofins == 1 || p.CstPisCofins == 50) ? p.BasePisCofins : 0).ToString("###########0.00")}|{p.AliquotaCofins.ToString("#0.0000")}|||{p.ValorCofins.ToString("###########0.00")}|{p.ContaAnalitica}|");
            }

            ra = this.RegistrosAnaliticos.Where(r => r.Mesmo(p.OrigemMaisCstIcms, p.Cfop, p.AliquotaIcms)).FirstOrDefault();

            arredondamento = p.ValorContabil;
            valorOperacao += arredondamento;

            // A CST ending in 20 or 70 records a reduction: the product's own reduction if
            // nonzero, else the full unrounded line value; other CSTs record zero.
            if (p.OrigemMaisCstIcms.EndsWith("70") || p.OrigemMaisCstIcms.EndsWith("20"))
            {
                if (p.ValorReducaoIcms == decimal.Zero)
                {
                    valorReducao = (p.Quantidade * p.Preco);
                }
                else
                {
                    valorReducao = p.ValorReducaoIcms;
                }
            }
            else
            {
                valorReducao = decimal.Zero;
            }

            if (ra == null)
            {
                this.RegistrosAnaliticos.Add(new RegistroAnalitico(p.OrigemMaisCstIcms, p.Cfop, p.AliquotaIcms, arredondamento, p.BaseIcms, p.ValorIcms, p.BaseIcmsSt, p.ValorIcmsSt, valorReducao, p.ValorIpi, "", p.ContaAnalitica));
            }
            else
            {
                ra.ValorOperacao += arredondamento;
                ra.BaseIcms += p.BaseIcms;
                ra.BaseIcmsSt += p.BaseIcmsSt;
                ra.ValorIcms += p.ValorIcms;
                ra.ValorIcmsSt += p.ValorIcmsSt;
                ra.ValorIpi += p.ValorIpi;
                ra.ValorReducaoBaseIcms += valorReducao;
            }
        }

        // Returns print no items, but the groups built above remain for RegistroC190.
        if (Finalidade == EFiscalFinalidade.Devolucao)
        {
            return new List<string>();
        }

        return retorno;
    }

    /// <summary>
    /// Groups products by PIS/COFINS CST, CFOP and both rates and prints one C175 line per group.
    /// The result is cached on the first call, so the grouping reflects the products present then
    /// and the group list is filled only once.
    /// </summary>
    public List<string> RegistrosC175()
    {
        if (this.registrosC175 != null)
        {
            return this.registrosC175;
        }

        this.registrosC175 = new();

        RegistroAnalitico ra = null;

        foreach (SpedNotaFiscalProduto p in Produtos)
        {
            ra = this.RegistrosAnaliticosPisCofins.Where(r => r.Mesmo(p.CstPisCofins, p.Cfop, p.AliquotaPis, p.AliquotaCofins)).FirstOrDefault();

            if (ra == null)
            {
                // Each product's gross total is quantity times price minus discount plus other
                // costs, rounded to cents: 2 x 10.005 - 0.50 gives 19.51.
                this.RegistrosAnaliticosPisCofins.Add(new RegistroAnalitico(p.CstPisCofins, p.Cfop, p.ValorContabil, p.BasePisCofins, p.AliquotaPis, p.AliquotaCofins, "", p.ContaAnalitica)
                { TotalBruto = Math.Round((p.Quantidade * p.Preco) - p.Desconto + p.Outros, 2), Desconto = p.Desconto });
            }
            else
            {
                ra.BasePisCofins += p.BasePisCofins;
                ra.ValorOperacao += p.ValorContabil;
                ra.TotalBruto += Math.Round((p.Quantidade * p.Preco) - p.Desconto + p.Outros, 2);
                ra.Desconto += p.Desconto;
            }
        }

        foreach (RegistroAnalitico ra2 in this.RegistrosAnaliticosPisCofins)
        {
            // PIS and COFINS totals come from each group's TotalPis and TotalCofins, the same
            // figures RegistroC100 sums for model 65.
            this.registrosC175.Add($"|C175|{ra2.Cfop}|{ra2.TotalBruto.ToString("##############0.00")}|{ra2.Desconto.ToString("########0.00")}" +
          $"|{ra2.CstPisCofins.ToString("00")}|{ra2.BasePisCofins.ToString("############0.00")}|{ra2.AliquotaPis.ToString("####0.00")}|||" +
          $"{ra2.TotalPis.ToString("############0.00")}|{ra2.CstPisCofins.ToString("00")}|{ra2.BasePisCofins.ToString("##############0.00")}" +
          $"|{ra2.AliquotaCofins.ToString("##########0.00")}|||{ra2.TotalCofins.ToString("###########0.00")}|{ra2.CodigoContaContabil}" +
          $"||");
        }

        return this.registrosC175;
    }

    #endregion
}
