using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    /// <summary>
    /// The company's standing with the tax-data service: when products were last sent, and since
    /// when some are pending (null when none is).
    /// </summary>
    public class ImendesStatusViewModel
    {
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime DataUltimoEnvio { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataPendente { get; set; }
    }
}
