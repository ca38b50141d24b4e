using Newtonsoft.Json;

namespace DRAMEREL.ApplicationService.Services.IMendes
{
    /// <summary>
    /// One returned product to drop, by the id the access history lists it under
    /// (ImendesHistoricoAcessoProdutoDevolvidoViewModel.Id).
    /// </summary>
    public class ImendesRemoverProdutoDevolvido
    {
        public ImendesRemoverProdutoDevolvido(int id)
        {
            Id = id;
        }

        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
    }
}
