/*
 * Declares one settings view model per byte empresaId, read with RecuperarPorEmpresaId and written
 * back with Atualizar; no insert or delete is declared.
 */
using DRAMEREL.ApplicationService.ViewModels.Configuracao;

namespace DRAMEREL.ApplicationService.Interfaces.Configuracao
{
    public interface IConfiguracaoEnvioArquivosContadorApplicationService
    {
        void Atualizar(ConfiguracaoEnvioArquivosContadorViewModel configuracao);

        ConfiguracaoEnvioArquivosContadorViewModel RecuperarPorEmpresaId(byte empresaId);
    }
}
