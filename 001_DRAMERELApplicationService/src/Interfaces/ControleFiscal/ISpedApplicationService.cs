/*
 * Declares two methods that each take a SpedConfiguracaoViewModel and return the result as one
 * string rather than a file or stream.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;

namespace DRAMEREL.ApplicationService.Interfaces.ControleFiscal
{
    public interface ISpedApplicationService
    {
        string SpedContribuicoes(SpedConfiguracaoViewModel configuracao);
        string SpedFiscal(SpedConfiguracaoViewModel configuracao);
    }
}
