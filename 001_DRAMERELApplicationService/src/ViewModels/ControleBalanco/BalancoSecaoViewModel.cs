namespace DRAMEREL.ApplicationService.ViewModels.ControleBalanco
{
    /// <summary>
    /// One numbered section of a stock count.
    /// </summary>
    public class BalancoSecaoViewModel
    {
        public Guid Id { get; set; }
        public Guid BalancoId { get; set; }
        public int NumeroSecao { get; set; }
    }
}
