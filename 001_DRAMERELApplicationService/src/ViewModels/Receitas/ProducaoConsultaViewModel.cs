/*
 * Carries one production search row for display: the run's id, when it was posted (shown with date
 * and time), the product made and its quantity.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// One row of the production search.
    /// </summary>
    public class ProducaoConsultaViewModel
    {
        public Guid Id { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime DataLancamento { get; set; }
        public string NomeProduto { get; set; }
        public decimal Quantidade { get; set; }
    }
}
