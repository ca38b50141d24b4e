using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// One printed ticket of a sale item; Codigo is the ticket number padded to five digits.
    /// </summary>
    public class VendaItemFichaViewModel
    {
        public Guid Id { get; set; }
        public string Codigo { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime Data { get; set; }

        public Guid ProdutoId { get; set; }
        public string NomeProduto { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Preco { get; set; }

        public bool Baixada { get; set; }
        public string NomeCliente { get; set; }
        public string Observacao { get; set; }
    }
}
