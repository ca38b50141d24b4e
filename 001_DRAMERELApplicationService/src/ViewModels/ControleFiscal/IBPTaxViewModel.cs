/*
 * Maps a JSON table of tax rates onto two classes, with Newtonsoft.Json attributes binding the
 * short or lowercase JSON keys to these properties. IBPTaxViewModel holds the table header (state,
 * source, version, key, validity date) and a list of per-NCM rows, each an IBPTaxNcmViewModel
 * carrying four decimal rates.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class IBPTaxNcmViewModel
    {

        [JsonProperty("NCM")]
        public string Ncm { get; set; }

        /// <summary>
        /// The federal rate comes from two separate keys, "FN" and "FI", one per origin of the
        /// goods, so a row carries two federal values.
        /// </summary>
        [JsonProperty("FN")]
        public decimal AliquotaFederalNacional { get; set; }

        [JsonProperty("FI")]
        public decimal AliquotaFederalImportado { get; set; }

        [JsonProperty("E")]
        public decimal AliquotaEstadual { get; set; }


        [JsonProperty("M")]
        public decimal AliquotaMunicipal { get; set; }

    }

    public class IBPTaxViewModel
    {

        [JsonProperty("uf")]
        public string UF { get; set; }

        [JsonProperty("fonte")]
        public string Fonte { get; set; }

        [JsonProperty("versao")]
        public string Versao { get; set; }

        [JsonProperty("chave")]
        public string Chave { get; set; }

        [JsonProperty("dataValidade")]
        public DateTime DataValidade { get; set; }

        /// <summary>
        /// No initializer, so this stays null when the JSON has no "detalhes" key.
        /// </summary>
        [JsonProperty("detalhes")]
        public List<IBPTaxNcmViewModel> Detalhes { get; set; }

    }
}
