/*
 * Declares an empty class that has only a parameterless constructor and carries no data.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaBaseViewModel
{
    public SpcConsultaBaseViewModel()
    {
    }
}
