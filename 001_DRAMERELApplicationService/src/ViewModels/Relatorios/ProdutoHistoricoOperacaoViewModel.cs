using DRAMEREL.Domain.Cadastros.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// One sale, purchase or movement of a product's history, with the running balance after it.
    /// </summary>
    public class ProdutoHistoricoOperacaoViewModel
    {
        public Guid OperacaoId { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime DataLancamento { get; set; }

        public string Usuario { get; set; }
        public string Historico { get; set; }
        public EProdutoHistoricoTipo Tipo { get; set; }
        public decimal Entrada { get; set; }
        public decimal Saida { get; set; }
        public decimal Saldo { get; set; }
    }
}
