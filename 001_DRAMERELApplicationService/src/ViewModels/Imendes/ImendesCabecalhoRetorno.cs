/*
 * Response header read with Newtonsoft.Json, mapping short JSON keys such as "dthr" and
 * "prodPend_EAN" onto descriptive properties. It carries counts of products sent, returned and
 * still pending, plus a transaction code and message.
 */
using Newtonsoft.Json;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    public class ImendesCabecalhoRetorno
    {
        [JsonProperty(PropertyName = "cnpj")]
        public string Cnpj { get; set; }

        [JsonProperty(PropertyName = "dthr")]
        public DateTime DataLancamento { get; set; }

        [JsonProperty(PropertyName = "prodEnv")]
        public int QuantidadeProdutosEnviados { get; set; }

        [JsonProperty(PropertyName = "prodRet")]
        public int QuantidadeProdutosRetornados { get; set; }

        [JsonProperty(PropertyName = "prodPend_Interno")]
        public int QuantidadeProdutosPendentesCodigoInterno { get; set; }

        [JsonProperty(PropertyName = "prodPend_EAN")]
        public int QuantidadeProdutosPendentesCodigoBarra { get; set; }

        /// <summary>
        /// Nullable, so a JSON null for this key deserializes cleanly, while a null for the
        /// non-nullable DataLancamento would fail deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "prodPend_datainicio")]
        public DateTime? DataPendenteMaisAntiga { get; set; }

        [JsonProperty(PropertyName = "transacao")]
        public string CodigoTransacao { get; set; }

        [JsonProperty(PropertyName = "mensagem")]
        public string Mensagem { get; set; }
    }
}
