/*
 * Stores and looks up client marketing referral entries through a DRAMERELContext. Inserir and
 * Atualizar only set tracking state for a later save, and both reads return untracked entities.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ClienteIndicacaoMarketingRepository : IClienteIndicacaoMarketingRepository
    {
        private DRAMERELContext _context;

        public ClienteIndicacaoMarketingRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ClienteIndicacaoMarketing indicacao)
        {
            _context.Entry(indicacao).State = EntityState.Modified;
        }

        public void Inserir(ClienteIndicacaoMarketing indicacao)
        {
            _context.ClientesIndicacoesMarketing.Add(indicacao);
        }

        public IEnumerable<ClienteIndicacaoMarketing> ProcurarPorIndicacao(string indicacao)
        {
            // The search skips rows flagged Eliminado and prefix-matches the text, so "Radio"
            // finds "Radio local".
            return _context.ClientesIndicacoesMarketing.AsNoTracking()
                .Where(x => x.Eliminado == false && EF.Functions.Like(x.Indicacao, $"{indicacao}%")).ToList();
        }

        public ClienteIndicacaoMarketing RecuperarPorId(Guid id)
        {
            // Unlike the search, this lookup does not filter on Eliminado, so flagged rows are
            // still returned. It returns null when the id is absent.
            return _context.ClientesIndicacoesMarketing.AsNoTracking()
                .FirstOrDefault(x => x.Id == id);
        }
    }
}
