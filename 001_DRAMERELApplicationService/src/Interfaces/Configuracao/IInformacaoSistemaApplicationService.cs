/*
 * Declares a single method, ChecarVersoes, that takes an InformacaoSistemaViewModel and returns
 * nothing.
 */
using DRAMEREL.ApplicationService.ViewModels.Configuracao;

namespace DRAMEREL.ApplicationService.Interfaces.Configuracao
{
    public interface IInformacaoSistemaApplicationService
    {
        void ChecarVersoes(InformacaoSistemaViewModel info);
    }
}
