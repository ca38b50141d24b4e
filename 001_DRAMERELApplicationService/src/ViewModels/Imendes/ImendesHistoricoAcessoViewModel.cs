/*
 * Top-level access-history response combining the summary, the detail rows and the returned
 * products. Nothing is initialized, so missing keys leave members null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    public class ImendesHistoricoAcessoViewModel
    {
        [JsonProperty(PropertyName = "resumo")]
        public ImendesHistoricoAcessoResumoViewModel Resumo { get; set; }

        [JsonProperty(PropertyName = "detalhes")]
        public List<ImendesHistoricoAcessoDetalheViewModel> Detalhes { get; set; }

        [JsonProperty(PropertyName = "prodDevolvidos")]
        public List<ImendesHistoricoAcessoProdutoDevolvidoViewModel> ProdutosDevolvidos { get; set; }

    }
}
