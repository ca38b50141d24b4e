using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.FidelidadeCliente
{
    /// <summary>
    /// A customer's purchase history in short: first and last purchase, count and total; mapped
    /// from AnaliseHistoricoClienteCommand.
    /// </summary>
    public class AnaliseClienteHistoricoResumoViewModel
    {
        public Guid ClienteId { get; set; }
        public string Nome { get; set; }
        public string Telefones { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime PrimeiraCompra { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime UltimaCompra { get; set; }

        public int Quantidade { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Total { get; set; }
    }
}
