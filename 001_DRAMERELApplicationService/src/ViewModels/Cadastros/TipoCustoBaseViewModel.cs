using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Base cost type, with its abbreviation, value and reference cost.
    /// </summary>
    public class TipoCustoBaseViewModel
    {
        public TipoCustoBaseViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeCusto { get; set; }
        public string Sigla { get; set; }
        public decimal ValorCusto { get; set; }
        public decimal CustoReferencia { get; set; }
        /// <summary>
        /// On a change of value: keep each product's sale price and recompute its margin, instead of
        /// keeping the margin and recomputing the price.
        /// </summary>
        public bool ManterPrecoVenda { get; set; }
    }
}
