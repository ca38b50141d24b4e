using Newtonsoft.Json;
using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    /// <summary>
    /// Request header for the tax-classification service; the JSON property names are fixed by the
    /// service and must not be renamed.
    /// </summary>
    public class ImendesCabecalhoEnvio
    {
        public ImendesCabecalhoEnvio(string cnpj, string uf, ERegimeTributario crt, string cnae, string codigoFaixa, string ambiente)
        {
            Cnpj = cnpj;
            Uf = uf;
            // The regime enum is sent as its numeric value in text, e.g. an enum member with value
            // 3 becomes "3"; reordering or renumbering the enum changes what the service receives.
            CRT = ((int)crt).ToString();
            Cnae = cnae;
            CodigoFaixa = codigoFaixa;
            Ambiente = ambiente;
        }

        /// <summary>
        /// CNPJ da loja.
        /// </summary>
        [JsonProperty(PropertyName = "cnpj")]
        public string Cnpj { get; set; }

        /// <summary>
        /// UF da loja.
        /// </summary>
        [JsonProperty(PropertyName = "uf")]
        public string Uf { get; set; }

        /// <summary>
        /// Código de regime Tributário.
        /// </summary>
        [JsonProperty(PropertyName = "crt")]
        public string CRT { get; set; }

        /// <summary>
        /// Código comercial da atividade principal da loja.
        /// </summary>
        [JsonProperty(PropertyName = "cnae")]
        public string Cnae { get; set; }

        /// <summary>
        /// Código da Faixa na qual a base de produtos da loja será processada, considerando as séries aberta.
        /// </summary>
        [JsonProperty(PropertyName = "codFaixa")]
        public string CodigoFaixa { get; set; }

        /// <summary>
        /// Ambiente de produção [1] ou homologação [2]
        /// </summary>
        [JsonProperty(PropertyName = "amb")]
        public string Ambiente { get; set; }

        /// <summary>
        /// Versão da mensagem [2.0].
        /// </summary>
        [JsonProperty(PropertyName = "ver")]
        public string Versao
        {
            // Versao is get-only with a constant, so every header serialises "2.0" and it cannot
            // be overridden per request.
            get { return "2.0"; }
        }
    }

    /// <summary>
    /// Second header layout: CRT is taken as a ready string instead of an enum, and the version key
    /// is "versao" rather than "ver".
    /// </summary>
    public class ImendesCabecalhoEnvioV2
    {
        /// <summary>
        /// Ambiente de produção [1] ou homologação [2]
        /// </summary>
        [JsonProperty(PropertyName = "amb")]
        public string Ambiente { get; set; } = "2";
        /// <summary>
        /// The constructor parameter order here (cnpj, cnae, uf) differs from the first header
        /// (cnpj, uf, crt), so positional calls must not be copied between the two.
        /// </summary>
        public ImendesCabecalhoEnvioV2(string cnpj, string cnae, string uf, string crt, string codigoFaixa, string ambiente)
        {
            Cnpj = cnpj;
            Cnae = cnae;
            Uf = uf;
            CRT = crt;
            CodigoFaixa = codigoFaixa;
            // This assignment replaces the "2" initialiser, so a null ambiente serialises as null
            // rather than falling back to "2".
            Ambiente = ambiente;
        }

        /// <summary>
        /// CNPJ da loja.
        /// </summary>
        [JsonProperty(PropertyName = "cnpj")]
        public string Cnpj { get; set; }

        /// <summary>
        /// Código comercial da atividade principal da loja.
        /// </summary>
        [JsonProperty(PropertyName = "cnae")]
        public string Cnae { get; set; }

        /// <summary>
        /// UF da loja.
        /// </summary>
        [JsonProperty(PropertyName = "uf")]
        public string Uf { get; set; }

        /// <summary>
        /// Código de regime Tributário.
        /// </summary>
        [JsonProperty(PropertyName = "crt")]
        public string CRT { get; set; }

        /// <summary>
        /// Código da Faixa na qual a base de produtos da loja será processada, considerando as séries aberta.
        /// </summary>
        [JsonProperty(PropertyName = "codFaixa")]
        public string CodigoFaixa { get; set; }

        [JsonProperty(PropertyName = "versao")]
        public string Versao
        {
            // Constant version string, always sent as "1.0.0" for this layout.
            get { return "1.0.0"; }
        }
    }
}
