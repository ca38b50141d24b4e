/*
 * Request bodies for the two message versions. ImendesEnvio pairs the version "2.0" header with a
 * product list that starts empty. ImendesEnvioV2 pairs the V2 header with ImendesEnvioProdutoV2
 * items and a state string. JsonProperty attributes fix the wire names, so renaming a C# property
 * leaves the JSON keys unchanged.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    public class ImendesEnvio
    {
        public ImendesEnvio(ImendesCabecalhoEnvio cabecalho)
        {
            Cabecalho = cabecalho;
            // Created here so callers can Add products directly. With nothing added, it serializes
            // as an empty array under "produto".
            Produtos = new List<ImendesProdutoViewModel>();
        }

        [JsonProperty(PropertyName = "cabecalho")]
        public ImendesCabecalhoEnvio Cabecalho { get; set; }

        [JsonProperty(PropertyName = "produto")]
        public List<ImendesProdutoViewModel> Produtos { get; set; }
    }

    public class ImendesEnvioProdutoV2
    {
        public ImendesEnvioProdutoV2(string codigoBarra, int codigoImendes, string nomeProduto, string nCM, string cest, int codigoTipo, string refeicao, bool encontrado)
        {
            CodigoBarra = codigoBarra;
            CodigoImendes = codigoImendes;
            NomeProduto = nomeProduto;
            NCM = nCM;
            Cest = cest;
            TipoCodigo = codigoTipo;
            Refeicao = refeicao;
            Encontrado = encontrado;
        }

        /// <summary>
        /// The barcode property goes out under the generic key "codigo", not a barcode-specific
        /// name.
        /// </summary>
        [JsonProperty("codigo")]
        public string CodigoBarra { get; set; }

        [JsonProperty("codIMendes")]
        public int CodigoImendes { get; set; }

        [JsonProperty("descricao")]
        public string NomeProduto { get; set; }

        [JsonProperty("ncm")]
        public string NCM { get; set; }

        [JsonProperty("cest")]
        public string Cest { get; set; }

        [JsonProperty("tipoCodigo")]
        public int TipoCodigo { get; set; }

        [JsonProperty("refeicao")]
        public string Refeicao { get; set; }

        [JsonProperty(PropertyName = "encontrado")]
        public bool Encontrado { get; set; }


    }

    public class ImendesEnvioV2
    {
        public ImendesEnvioV2(ImendesCabecalhoEnvioV2 cabecalho)
        {
            // Unlike ImendesEnvio, Produtos is not initialized here. It stays null until assigned,
            // and under default serializer settings it is written as null.
            Cabecalho = cabecalho;
        }

        [JsonProperty(PropertyName = "cabecalho")]
        public ImendesCabecalhoEnvioV2 Cabecalho { get; set; }

        /// <summary>
        /// Named Estados in C# but sent under the key "uf".
        /// </summary>
        [JsonProperty(PropertyName = "uf")]
        public string Estados { get; set; }


        [JsonProperty(PropertyName = "produto")]
        public List<ImendesEnvioProdutoV2> Produtos { get; set; }
    }
}
