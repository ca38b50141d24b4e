namespace DRAMEREL.ApplicationService.ViewModels.ControleBalanco
{
    /// <summary>
    /// Holds no members yet; it carries no data for the stock-count check.
    /// </summary>
    public class BalancoConferenciaViewModel
    {
    }
}
