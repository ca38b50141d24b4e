using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    /// <summary>
    /// Reply listing products whose tax data changed; Produtos stays null when the key is absent.
    /// </summary>
    public class ImendesProdutosAlteradosRetorno
    {
        /// <summary>
        /// Cabeçalho da mensagem de retorno.
        /// </summary>
        [JsonProperty(PropertyName = "cabecalho")]
        public ImendesProdutosAlteradosRetornoCabecalho Cabecalho { get; set; }

        /// <summary>
        /// Produtos retornados
        /// </summary>
        [JsonProperty(PropertyName = "produto")]
        public List<ImendesProdutosAlteradosRetornoProduto> Produtos { get; set; }
    }

    /// <summary>
    /// These keys are upper-case "CNPJ" and "UF", unlike the other headers.
    /// </summary>
    public class ImendesProdutosAlteradosRetornoCabecalho
    {
        /// <summary>
        /// Cnpj da loja
        /// </summary>
        [JsonProperty(PropertyName = "CNPJ")]
        public string Cnpj { get; set; }

        /// <summary>
        /// Estado da loja que solicitou processamento.
        /// </summary>
        [JsonProperty(PropertyName = "UF")]
        public string UF { get; set; }

        /// <summary>
        /// Quantidade de produtos retornados
        /// </summary>
        [JsonProperty(PropertyName = "produtosRetornados")]
        public int ProdutosRetornados { get; set; }

        /// <summary>
        /// Mensagem sobre o processamento.
        /// </summary>
        [JsonProperty(PropertyName = "mensagem")]
        public string Mensagem { get; set; }
    }

    public class ImendesProdutosAlteradosRetornoProduto
    {
        /// <summary>
        /// Codigo do produto (EAN ou Código da Empresa).
        /// </summary>
        [JsonProperty(PropertyName = "codigo")]
        public string Codigo { get; set; }


        /// <summary>
        /// Data da última consulta processada na loja
        /// </summary>
        [JsonProperty(PropertyName = "dtultcons")]
        public DateTime DataUltimaConsulta { get; set; }

        /// <summary>
        /// Data da revisão do produto.
        /// </summary>
        [JsonProperty(PropertyName = "dtrev")]
        public DateTime DataRevisao { get; set; }
    }
}
