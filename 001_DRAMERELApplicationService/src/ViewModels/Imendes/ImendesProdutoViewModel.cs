using DRAMEREL.Domain.ControleFiscal.Enums;
using Newtonsoft.Json;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    /// <summary>
    /// A product as sent to the tax-data service in the first layout, and as listed among the
    /// pending ones. Id is the product's position in the request, numbered from 1 when the request
    /// is built, and is how each returned entry is matched back to its product. Keys that also
    /// appear in the reply (ImendesProdutoProcessadoViewModel) are spelt the same way.
    /// </summary>
    public class ImendesProdutoViewModel
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// Internal code of the product; the service lists a changed product under this code when
        /// it has no barcode.
        /// </summary>
        [JsonProperty(PropertyName = "codInterno")]
        public Guid ProdutoId { get; set; }

        [JsonProperty(PropertyName = "ean")]
        public string CodigoBarra { get; set; }

        [JsonProperty(PropertyName = "descricao")]
        public string NomeProduto { get; set; }

        [JsonProperty(PropertyName = "ncm")]
        public string Ncm { get; set; }

        [JsonProperty(PropertyName = "cest")]
        public string Cest { get; set; }

        /// <summary>
        /// PIS/COFINS CST of purchases, two digits ("50").
        /// </summary>
        [JsonProperty(PropertyName = "cstEnt")]
        public string PisCofinsCstCompra { get; set; }

        /// <summary>
        /// PIS/COFINS CST of sales, two digits ("01").
        /// </summary>
        [JsonProperty(PropertyName = "cstSai")]
        public string PisCofinsCstVenda { get; set; }

        [JsonProperty(PropertyName = "nri")]
        public string PisCofinsNaturezaReceita { get; set; }

        /// <summary>
        /// ICMS tax class of the product, sent as its number.
        /// </summary>
        [JsonProperty(PropertyName = "tributo")]
        public EFiscalTributo Tributo { get; set; }

        [JsonProperty(PropertyName = "pICMS")]
        public decimal AliquotaIcms { get; set; }

        [JsonProperty(PropertyName = "pRedBCICMS")]
        public decimal ReducaoIcms { get; set; }

        [JsonProperty(PropertyName = "vPautaST")]
        public decimal ValorPautaST { get; set; }

        [JsonProperty(PropertyName = "pMVAST")]
        public decimal Iva { get; set; }

        /// <summary>
        /// When the request is built from sales, the net total sold in the period; zero for
        /// products sent because the service reported them changed.
        /// </summary>
        [JsonProperty(PropertyName = "precoVenda")]
        public decimal PrecoVenda { get; set; }
    }
}
