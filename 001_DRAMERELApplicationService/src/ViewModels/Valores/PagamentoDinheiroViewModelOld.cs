/*
 * Declares an empty class with no members, so it carries no data.
 */
namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class PagamentoDinheiroViewModelOld
    {
    }
}
