/*
 * Holds the filter for a purchase analysis: a company, an optional supplier, product group and
 * brand, a sales date range, a desired increase, days of stock, ABC curve percentages with a flag
 * per curve, and a list of subgroups. Property initializers give every member a default.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class AnaliseCompraFiltroViewModel
    {
        public byte EmpresaId { get; set; }

        public Guid? FornecedorId { get; set; }

        public Guid? ProdutoGrupoId { get; set; }

        public Guid? ProdutoMarcaId { get; set; }

        /// <summary>
        /// Defaults to seven days before today. DataVendaFinal defaults to yesterday, so a filter
        /// built on the 10th covers the 3rd through the 9th, which is seven days and leaves out
        /// today.
        /// </summary>
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataVendaInicial { get; set; } = DateTime.Today.AddDays(-7);

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataVendaFinal { get; set; } = DateTime.Today.AddDays(-1);

        public decimal AumentoDesejado { get; set; } = 8;

        public int DiasEstoque { get; set; } = 7;     
        
        /// <summary>
        /// The defaults for the three curves, 80, 15 and 5, add up to 100.
        /// </summary>
        [DisplayFormat(DataFormatString = "n1")]
        public decimal PercentualCurvaA { get; set; } = 80;

        [DisplayFormat(DataFormatString = "n1")]
        public decimal PercentualCurvaB { get; set; } = 15;

        [DisplayFormat(DataFormatString = "n1")]
        public decimal PercentualCurvaC { get; set; } = 5;

        public bool ItensCurvaA { get; set; } = true;

        public bool ItensCurvaB { get; set; } = true;

        public bool ItensCurvaC { get; set; } = true;

        public List<ProdutoSubgrupoViewModel> Subgrupos { get; set; } = new List<ProdutoSubgrupoViewModel>();
    }
}
