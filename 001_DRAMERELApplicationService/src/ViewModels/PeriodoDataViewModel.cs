/*
 * Holds an optional date range shown and edited as day/month/year; both ends are nullable, so
 * either bound can be left unset.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels
{
    public class PeriodoDataViewModel
    {
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataInicial { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataFinal { get; set; }
    }
}
