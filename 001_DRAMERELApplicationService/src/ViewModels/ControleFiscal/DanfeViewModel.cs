/*
 * Extends the fiscal document model with authorization data, output URLs and raw XML. It works out
 * the federal, state and municipal tax totals from the product lines each time they are read.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class DanfeViewModel : FiscalViewModel
    {
        public DanfeViewModel(string modelo) : base(modelo)
        {
            // Both lists start empty, so the tax sums below return 0 rather than throwing on a
            // null list.
            Produtos = new List<FiscalProdutoViewModel>();
            Pagamentos = new List<FiscalPagamentoViewModel>();
        }

        public string ChaveAcesso { get; set; }

        public string Protocolo { get; set; }
        public string LoteProtocolo { get; set; }
        public DateTime DataAutorizacao { get; set; }
        public string DigestValue { get; set; }

        public string ObservacaoNaoFiscal { get; set; }
        public string UrlDanfe { get; set; }
        public string UrlQrCode { get; set; }
        public string Xml { get; set; }

        /// <summary>
        /// Each product's rate is a percentage of its TotalLiquido and is rounded to two places
        /// before summing. For example, 13.45 on 200.00 gives 0.1345 × 200 = 26.90. Math.Round on
        /// decimal rounds half to even, so 0.125 becomes 0.12. The next two properties follow the
        /// same rule.
        /// </summary>
        public decimal TributosFederal { get { return Produtos.Sum(x => Math.Round(x.TributosFederal / 100 * x.TotalLiquido, 2)); } }
        public decimal TributosEstadual { get { return Produtos.Sum(x => Math.Round(x.TributosEstadual / 100 * x.TotalLiquido, 2)); } }
        public decimal TributosMunicipal { get { return Produtos.Sum(x => Math.Round(x.TributosMunicipal / 100 * x.TotalLiquido, 2)); } }
    }
}
