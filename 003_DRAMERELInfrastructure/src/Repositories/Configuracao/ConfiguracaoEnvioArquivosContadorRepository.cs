/*
 * Persists ConfiguracaoEnvioArquivosContador records through the shared DRAMERELContext. Inserir
 * and Atualizar only stage changes for the context's next save, and the lookup by company id reads
 * without tracking.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Configuracao
{
    public class ConfiguracaoEnvioArquivosContadorRepository : IConfiguracaoEnvioArquivosContadorRepository
    {
        private DRAMERELContext _context;

        public ConfiguracaoEnvioArquivosContadorRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ConfiguracaoEnvioArquivosContador configuracao)
        {
            // Marking the whole entry Modified attaches a detached instance, such as one read
            // untracked here, and makes the save write every column.
            _context.Entry(configuracao).State = EntityState.Modified;
        }

        public void Inserir(ConfiguracaoEnvioArquivosContador configuracao)
        {
            _context.ConfiguracaoEnvioArquivosContador.Add(configuracao);
        }

        public ConfiguracaoEnvioArquivosContador ObterConfiguracaoPorEmpresaId(byte empresaId)
        {
            // Null when the company has no configuration; with several matching rows, no ordering
            // decides which one comes back.
            return _context.ConfiguracaoEnvioArquivosContador.AsNoTracking().Where(x => x.EmpresaId == empresaId).FirstOrDefault();
        }
    }
}
