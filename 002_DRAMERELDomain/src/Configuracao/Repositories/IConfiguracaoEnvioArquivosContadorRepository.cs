/*
 * Contract for the accountant file-sending configuration. ObterConfiguracaoPorEmpresaId returns a
 * single record for a byte company id, alongside insert and update.
 */
using DRAMEREL.Domain.Configuracao.Entities;

namespace DRAMEREL.Domain.Configuracao.Repositories
{
    public interface IConfiguracaoEnvioArquivosContadorRepository
    {
        void Inserir(ConfiguracaoEnvioArquivosContador configuracao);
        void Atualizar (ConfiguracaoEnvioArquivosContador configuracao);
        ConfiguracaoEnvioArquivosContador ObterConfiguracaoPorEmpresaId(byte empresaId);
    }
}
