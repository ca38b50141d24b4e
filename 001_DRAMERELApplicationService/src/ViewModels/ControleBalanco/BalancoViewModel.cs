namespace DRAMEREL.ApplicationService.ViewModels.ControleBalanco
{
    /// <summary>
    /// Holds no members yet; it carries no data for a stock count.
    /// </summary>
    public class BalancoViewModel
    {
    }
}
