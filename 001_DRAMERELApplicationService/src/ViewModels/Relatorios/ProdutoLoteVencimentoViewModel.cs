using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// A product batch with its expiry date, for the batch expiry report.
    /// </summary>
    public class ProdutoLoteVencimentoViewModel
    {
        public Guid ProdutoId { get; set; }
        public int CodigoProduto { get; set; }
        public string NomeProduto { get; set; }
        public string CodigoBarra { get; set; }
        public Guid ProdutoLoteId { get; set; }
        public string NumeroLote { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataVencimento { get; set; }
    }
}
