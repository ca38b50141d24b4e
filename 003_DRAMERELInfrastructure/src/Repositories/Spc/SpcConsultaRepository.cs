/*
 * Stages inserts and updates of SpcConsulta records in the injected context and looks one up by
 * document; writes reach the database only when the caller saves that context.
 */
using DRAMEREL.Domain.Spc.Entities;
using DRAMEREL.Domain.Spc.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;

namespace DRAMEREL.Infrastructure.Repositories.Spc
{
    public class SpcConsultaRepository : ISpcConsultaRepository
    {
        private DRAMERELContext _context;

        public SpcConsultaRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(SpcConsulta consulta)
        {
            _context.Entry(consulta).State = EntityState.Modified;
        }

        public void Inserir(SpcConsulta consulta)
        {
            _context.SpcConsultas.Add(consulta);
        }

        public SpcConsulta RecuperarPorDocumento(string documento)
        {
            // Exact match on Documento; returns null if none exists, or one of them if several
            // share it, untracked, so any edits must go through Atualizar.
            return _context.SpcConsultas
                .AsNoTracking()
                .FirstOrDefault(x => x.Documento == documento);
        }
    }
}
