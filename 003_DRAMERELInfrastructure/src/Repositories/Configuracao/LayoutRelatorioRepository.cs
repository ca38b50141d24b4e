/*
 * Stages inserts, updates and deletes of report layouts on the shared DRAMERELContext for its next
 * save, and reads them untracked by id, by description prefix or by ETipoLayoutRelatorio type.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Configuracao.Enums;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Configuracao
{
    public class LayoutRelatorioRepository : ILayoutRelatorioRepository
    {
        private DRAMERELContext _context;
        public LayoutRelatorioRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(LayoutRelatorio layoutRelatorio)
        {
            _context.Entry(layoutRelatorio).State = EntityState.Modified;
        }

        public void Eliminar(LayoutRelatorio layoutRelatorio)
        {
            // A layout read untracked here is attached and marked Deleted; the row is removed only
            // when the context saves.
            _context.LayoutRelatorios.Remove(layoutRelatorio);
        }

        public void Inserir(LayoutRelatorio layoutRelatorio)
        {
            _context.LayoutRelatorios.Add(layoutRelatorio);
        }

        public List<LayoutRelatorio> ProcurarPorDescricao(string descricao)
        {
            // Description is matched as a prefix: "Ven" becomes "Ven%", an empty text returns
            // every layout, and % or _ in the text act as wildcards.
            return _context.LayoutRelatorios.AsNoTracking().Where(x => EF.Functions.Like(x.Descricao, descricao + "%")).ToList();
        }

        public LayoutRelatorio RecuperarPorId(Guid id)
        {
            return _context.LayoutRelatorios.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public List<LayoutRelatorio> RecuperarPorTipoLayoutRelatorio(ETipoLayoutRelatorio tipo)
        {
            return _context.LayoutRelatorios.AsNoTracking().Where(x => x.Tipo == tipo).ToList();
        }
    }
}
