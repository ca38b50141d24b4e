using Newtonsoft.Json;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.IMendes
{
    /// <summary>
    /// Payload of the REMOVEDEVOLVIDOS service: the company's CNPJ and the returned products to
    /// drop. It travels serialised inside the "dados" text of ImendesEnviaRecebeDados.
    /// </summary>
    public class ImendesRemoverProdutosDevolvidos
    {
        [JsonProperty(PropertyName = "cnpj")]
        public string Cnpj { get; set; }

        [JsonProperty(PropertyName = "produto")]
        public List<ImendesRemoverProdutoDevolvido> Produtos { get; set; } = new List<ImendesRemoverProdutoDevolvido>();
    }
}
