using Newtonsoft.Json;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    /// <summary>
    /// Tax rules returned for one product; the two derived properties read the logged-in company's
    /// regime from LoginCache, so they depend on a login being present.
    /// </summary>
    public class ImendesProdutoProcessadoViewModel
    {
        /// <summary>
        /// Código Imendes.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// Data da revisão da tributação. Somente será informado e uma vez ao longo do ano, como referência para o conhecimento da base atual de produtos. Para mais informações, entrar em contato com o Imendes.
        /// </summary>
        [JsonProperty(PropertyName = "dtRev")]
        public DateTime DataRevisaoProduto { get; set; }

        /// <summary>
        /// NCM.
        /// </summary>
        [JsonProperty(PropertyName = "ncm")]
        public string Ncm { get; set; }

        /// <summary>
        /// CEST.
        /// </summary>
        [JsonProperty(PropertyName = "cest")]
        public string Cest { get; set; }

        /// <summary>
        /// CST de Entrada do PIS/COFINS.
        /// </summary>
        [JsonProperty(PropertyName = "cstEnt")]
        public string PisCofinsCstEntrada { get; set; }

        /// <summary>
        /// CST de Saída do PIS/COFINS.
        /// </summary>
        [JsonProperty(PropertyName = "cstSai")]
        public string PisCofinsCstSaida { get; set; }

        /// <summary>
        /// Natureza da Receita do PIS/COFINS.
        /// </summary>
        [JsonProperty(PropertyName = "nri")]
        public string PisCofinsNaturezaReceita { get; set; }

        /// <summary>
        /// Alíquota do IPI em %
        /// </summary>
        [JsonProperty(PropertyName = "pIpi")]
        public decimal AliquotaIpi { get; set; }

        /// <summary>
        /// Alíquota do ICMS para o PDV
        /// </summary>
        [JsonProperty(PropertyName = "pICMSPDV")]
        public decimal AliquotaIcmsPDV { get; set; }

        /// <summary>
        /// Símbolo do ICMS para o PDV: "S" (Substituição Tributária), "T" (Tributado), "I" (Isento) e "N" (Não Tributado).
        /// </summary>
        [JsonProperty(PropertyName = "simbPDV")]
        public string SimboloIcms { get; set; }

        /// <summary>
        /// Alíquota do PIS p/ produtos não monofásico (1,65%, 0,65% ou NT)
        /// </summary>
        [JsonProperty(PropertyName = "aliqPIS")]
        public decimal AliquotaPis { get; set; }

        /// <summary>
        /// Alíquota do Cofins p/ produtos não monofásico (7,6%, 3% ou NT)
        /// </summary>
        [JsonProperty(PropertyName = "aliqCOFINS")]
        public decimal AliquotaCofins { get; set; }

        /// <summary>
        /// Código ANP do combustível.
        /// </summary>
        [JsonProperty(PropertyName = "codANP")]
        public string CodigoANP { get; set; }

        /// <summary>
        /// Computed on every read and not bound to any JSON key; it throws if the code it reads is
        /// null or empty.
        /// </summary>
        public EOrigemMercadoria OrigemMercadoria { get { return TransformaOrigemMercadoria(); } }

        /// <summary>
        /// CST aplicado na operação do ICMS.
        /// </summary>
        [JsonProperty(PropertyName = "cst")]
        public string CstIcms { get; set; }

        /// <summary>
        /// CSOSN aplicado na operação do ICMS.
        /// </summary>
        [JsonProperty(PropertyName = "csosn")]
        public string Csosn { get; set; }

        /// <summary>
        /// Modalidade da determinação da BC do ICMS. 0-Margem Valor Agregado(%); 1-Pauta (Valor); 2-Preço Tabelado Máx. (valor); 3-Valor da operação.
        /// </summary>
        [JsonProperty(PropertyName = "modBC")]
        public byte ModalidadeBaseCalculoICMS { get; set; }

        /// <summary>
        /// Alíquota do ICMS em %.
        /// </summary>
        [JsonProperty(PropertyName = "pICMS")]
        public decimal AliquotaIcms { get; set; }

        /// <summary>
        /// Percentual de redução do ICMS.
        /// </summary>
        [JsonProperty(PropertyName = "pRedBCICMS")]
        public decimal ReducaoIcms { get; set; }

        /// <summary>
        /// Percentual de redução do ICMS ST.
        /// </summary>
        [JsonProperty(PropertyName = "pRedBCICMSST")]
        public decimal ReducaoIcmsST { get; set; }

        /// <summary>
        /// Modalidade da determinação da BC do ICMS ST: 0-Preco(ST) Tabelado ou Máximo Sugerido; 1-Lista Negativa (valor); 2-Lista Positiva (valor); 3-Lista Neutra (valor); 4-Margem Valor Agregado (%); 5-Pauta (valor).
        /// </summary>
        [JsonProperty(PropertyName = "modBCST")]
        public byte? ModalidadeBaseCalculoST { get; set; }

        /// <summary>
        /// Alíquota do ICMS ST em %.
        /// </summary>
        [JsonProperty(PropertyName = "pICMSST")]
        public decimal AliquotaIcmsSt { get; set; }

        /// <summary>
        /// Percentual da margem de valor adicionado do ICMS ST.
        /// </summary>
        [JsonProperty(PropertyName = "pMVAST")]
        public decimal MVAST { get; set; }

        /// <summary>
        /// Valor de Pauta Fiscal para  ICMS ST.
        /// </summary>
        [JsonProperty(PropertyName = "vPautaST")]
        public decimal vPautaSt { get; set; }

        /// <summary>
        /// Alíquota do FCP em %.
        /// </summary>
        [JsonProperty(PropertyName = "pFCP")]
        public decimal AliquotaFCP { get; set; }


        /// <summary>
        /// CFOP utilizado nas operações de entrada para a UF de loja.
        /// </summary>
        [JsonProperty(PropertyName = "cfopCompra")]
        public string CfopCompra { get; set; }

        /// <summary>
        /// CFOP utilizado nas operações de saída para a UF de loja.
        /// </summary>
        [JsonProperty(PropertyName = "cfopVenda")]
        public string CfopVenda { get; set; }

        /// <summary>
        /// Campo reserva para receber o código de benefício fiscal para substituição apurado na base de produtos, em casos de operação de saída.
        /// </summary>
        [JsonProperty(PropertyName = "codBenef")]
        public string CodigoBeneficioFiscal { get; set; }

        /// <summary>
        /// CFOP para entrada oper. Invert.
        /// </summary>
        [JsonProperty(PropertyName = "cfopCompraFora")]
        public string CfopCompraFora { get; set; }

        /// <summary>
        /// CFOP para saída oper. Invert.
        /// </summary>
        [JsonProperty(PropertyName = "cfopVendaFora")]
        public string CfopVendaFora { get; set; }

        /// <summary>
        /// Derived on each read from CSOSN or CST according to the current company's regime, with
        /// the same null and empty preconditions.
        /// </summary>
        public EFiscalTributo Tributo { get { return TransformarFiscalTributo(); } }

        private EOrigemMercadoria TransformaOrigemMercadoria()
        {
            // Simples Nacional regimes use CSOSN; all others use the ICMS CST. The first digit of
            // either is taken as the goods origin.
            if (LoginCache.Empresa.RegimeTributario == ERegimeTributario.SimplesNacional || LoginCache.Empresa.RegimeTributario == ERegimeTributario.SimplesNacionalExcessoSublimite)
            {
                // The leading character must be a digit, or int.Parse throws; e.g. CSOSN "0500"
                // gives origin 0.
                return (EOrigemMercadoria)int.Parse(this.Csosn.Substring(0, 1));
            }
            else
            {
                return (EOrigemMercadoria)int.Parse(this.CstIcms.Substring(0, 1));
            }
        }

        private EFiscalTributo TransformarFiscalTributo()
        {
            string cst;
            if (LoginCache.Empresa.RegimeTributario == ERegimeTributario.SimplesNacional || LoginCache.Empresa.RegimeTributario == ERegimeTributario.SimplesNacionalExcessoSublimite)
            {
                // Drops the origin digit, so "0500" becomes "500"; any suffix not listed is
                // treated as taxed.
                cst = this.Csosn.Substring(1);
                switch (cst)
                {
                    case "500":
                        return EFiscalTributo.SubstituicaoTributaria;
                    case "300":
                        return EFiscalTributo.NaoTributado;
                    case "900":
                        return EFiscalTributo.Outros;
                    default:
                        return EFiscalTributo.Tributado;
                }
            }
            else
            {
                // For CST "060" the suffix is "60", which maps to CSTB; unlisted suffixes such as
                // "90" fall to OUTRAS.
                cst = this.CstIcms.Substring(1);
                switch (cst)
                {
                    case "00":
                    case "20":
                        return EFiscalTributo.Tributado;
                    case "10":
                    case "30":
                    case "60":
                        return EFiscalTributo.SubstituicaoTributaria;
                    case "40":
                        return EFiscalTributo.Isento;
                    case "41":
                        return EFiscalTributo.NaoTributado;
                    default:
                        return EFiscalTributo.Outros;
                }
            }
        }
    }
}
