/*
 * Pairs a service name with a plain-string payload for JSON. Private setters mean both values are
 * fixed by the constructor.
 */
using Newtonsoft.Json;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    public class ImendesEnviaRecebeDados
    {
        public ImendesEnviaRecebeDados(string nomeServico, string dados)
        {
            NomeServico = nomeServico;
            Dados = dados;
        }

        [JsonProperty(PropertyName = "nomeServico")]
        public string NomeServico { get; private set; }

        [JsonProperty(PropertyName = "dados")]
        public string Dados { get; private set; }


    }
}
