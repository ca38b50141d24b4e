using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// Filter of the production search; each null criterion is left open.
    /// </summary>
    public class ProducaoConsultaFiltroViewModel
    {
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataInicial { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataFinal { get; set; }
        public Guid? ReceitaId { get; set; }
    }
}
