/*
 * Summary block of the access history. It holds first and last consumption dates, counts of
 * products pending by internal code, by barcode and returned, and the date the pending items
 * began.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    public class ImendesHistoricoAcessoResumoViewModel
    {
        [JsonProperty(PropertyName = "dataPrimeiroConsumo")]
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataPrimeiroConsumo { get; set; }

        /// <summary>
        /// DisplayFormat only affects display templates. JSON parsing of these dates is unaffected
        /// by the dd/MM/yyyy pattern.
        /// </summary>
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        [JsonProperty(PropertyName = "dataUltimoConsumo")]
        public DateTime? DataUltimoConsumo { get; set; }


        [JsonProperty(PropertyName = "produtosPendentes_Interno")]
        public int ProdutosPendentesInterno { get; set; }


        [JsonProperty(PropertyName = "produtosPendentes_EAN")]
        public int ProdutosPendentesEan { get; set; }

        [JsonProperty(PropertyName = "produtosPendentes_Devolvidos")]
        public int ProdutosPendentesDevolvidos { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        [JsonProperty(PropertyName = "produtosPendentes_DataInicio")]
        public DateTime? ProdutosPendentesDataInicio { get; set; }
    }
}
