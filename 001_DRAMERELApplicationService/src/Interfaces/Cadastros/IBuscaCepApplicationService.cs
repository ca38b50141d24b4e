/*
 * Contract for looking up address data from a postal code string.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IBuscaCepApplicationService
    {
        BuscaCepViewModel Buscar(string cep);
    }
}
