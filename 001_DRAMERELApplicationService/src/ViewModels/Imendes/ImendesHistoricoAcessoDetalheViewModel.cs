/*
 * One dated row of an access-history response, holding method, message and counts of requests,
 * items sent and items returned. Percentual derives a return rate from the last two counts.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    public class ImendesHistoricoAcessoDetalheViewModel
    {
        [JsonProperty(PropertyName = "data")]
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime Data { get; set; }


        [JsonProperty(PropertyName = "metodo")]
        public string Metodo { get; set; }


        [JsonProperty(PropertyName = "msg")]
        public string Mensagem { get; set; }


        [JsonProperty(PropertyName = "requisicoes")]
        public int Requisicoes { get; set; }


        [JsonProperty(PropertyName = "enviados")]
        public int Enviados { get; set; }

        [JsonProperty(PropertyName = "retornados")]
        public int Retornados { get; set; }

        /// <summary>
        /// Casts both counts to decimal before dividing to avoid integer division. For example, 45
        /// returned of 60 sent gives 75. Zero sent returns 0 instead of throwing
        /// DivideByZeroException. Newtonsoft.Json writes this public getter-only property on
        /// serialization even without a JsonProperty attribute.
        /// </summary>
        public decimal Percentual
        {
            get
            {
                if (Enviados != 0)
                {
                    return ((decimal)Retornados / (decimal)Enviados) * 100;
                }
                else
                {
                    return 0;
                }
            }

        }
    }
}
