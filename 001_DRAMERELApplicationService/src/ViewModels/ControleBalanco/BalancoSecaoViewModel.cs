namespace DRAMEREL.ApplicationService.ViewModels.ControleBalanco
{
    /// <summary>
    /// Holds no members yet; it carries no data for a count section.
    /// </summary>
    public class BalancoSecaoViewModel
    {
    }
}
