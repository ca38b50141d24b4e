using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.FidelidadeCliente
{
    /// <summary>
    /// Filter of the customer loyalty analyses, mapped onto FidelidadeClienteMesFiltroCommand; the
    /// service moves DataFinal to the end of its day.
    /// </summary>
    public class AnaliseFidelidadeClienteViewModel
    {
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }
        public Guid? ClienteId { get; set; }
    }
}
