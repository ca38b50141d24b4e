/*
 * Reads and stages writes of the InformacaoSistema record through the shared DRAMERELContext;
 * writes wait for the context's next save.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Configuracao
{
    public class InformacaoSistemaRepository : IInformacaoSistemaRepository
    {
        private DRAMERELContext _context;

        public InformacaoSistemaRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(InformacaoSistema info)
        {
            _context.Entry(info).State = EntityState.Modified;
        }

        public void Inserir(InformacaoSistema info)
        {
            _context.InformacoesSistema.Add(info);
        }

        public InformacaoSistema Recuperar()
        {
            // No filter or ordering: with several rows any one may come back, and an empty table
            // gives null.
            return _context.InformacoesSistema.AsNoTracking().FirstOrDefault();
        }
    }
}
