using DRAMEREL.ApplicationService.ViewModels.Imendes;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.IMendes
{
    /// <summary>
    /// Reply of the tax-data service to a product request: the header with counts and message,
    /// and one entry per product found, carrying the Id the product was sent with. Produtos starts
    /// empty, so a reply without the key reads as no product found.
    /// </summary>
    public class ImendesRetorno
    {
        [JsonProperty(PropertyName = "cabecalho")]
        public ImendesCabecalhoRetorno Cabecalho { get; set; }

        [JsonProperty(PropertyName = "produto")]
        public List<ImendesProdutoProcessadoViewModel> Produtos { get; set; } = new List<ImendesProdutoProcessadoViewModel>();
    }
}
