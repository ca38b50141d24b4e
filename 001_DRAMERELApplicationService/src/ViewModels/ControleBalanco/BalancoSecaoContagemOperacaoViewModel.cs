namespace DRAMEREL.ApplicationService.ViewModels.ControleBalanco
{
    /// <summary>
    /// Holds no members yet; it carries no data for a section count operation.
    /// </summary>
    public class BalancoSecaoContagemOperacaoViewModel
    {
    }
}
