/*
 * A product that came back unprocessed, with its inclusion and return dates. Its two-letter reason
 * code is turned into Portuguese display text by DescricaoDevolucao.
 */
using Newtonsoft.Json;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    public class ImendesHistoricoAcessoProdutoDevolvidoViewModel
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }


        [JsonProperty(PropertyName = "codigo")]
        public string Codigo { get; set; }

        [JsonProperty(PropertyName = "descricao")]
        public string NomeProduto { get; set; }

        [JsonProperty(PropertyName = "dtInclusao")]
        public DateTime DataInclusao { get; set; }

        [JsonProperty(PropertyName = "dtDevolucao")]
        public DateTime? DataDevolucao { get; set; }

        [JsonProperty(PropertyName = "motivodevolucao")]
        public string MotivoDevolucao { get; set; }


        /// <summary>
        /// JsonIgnore keeps this derived text out of serialized output. Only the exact codes "CV"
        /// and "DI" are matched. Any other value, including null or lowercase codes, falls through
        /// to the no-barcode message.
        /// </summary>
        [JsonIgnore]
        public string DescricaoDevolucao
        {
            get
            {
                switch (MotivoDevolucao)
                {
                    case "CV":
                        return "Código de barras inválido";
                    case "DI":
                        return "Descrição do produto insuficiente";
                    default:
                        return "Produto sem código de barras";
                }
            }
        }
    }
}
