using DRAMEREL.Domain.ControleBalanco.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.ControleBalanco
{
    /// <summary>
    /// The stock count in progress, with its limits of sections and counting rounds.
    /// </summary>
    public class BalancoConferenciaViewModel
    {
        public Guid Id { get; set; }
        public int QuantidadeSecoes { get; set; }
        public int QuantidadeContagens { get; set; }
        public EBalancoStatus Status { get; set; }
    }
}
