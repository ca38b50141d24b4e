using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// The price band of a product that holds a given quantity; both bounds are inclusive.
    /// </summary>
    public class ProdutoPrecoQuantidadeViewModel
    {
        public Guid Id { get; set; }
        public decimal QuantidadeInicial { get; set; }
        public decimal QuantidadeFinal { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoVista { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoPrazo { get; set; }
    }
}
