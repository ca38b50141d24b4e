/*
 * Keeps the service-order status catalogue through the shared DRAMERELContext: add, update and
 * remove only mark entities for the next save, and the reads are untracked.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.ControleOrdemServico
{
    public class OrdemServicoStatusRepository : IOrdemServicoStatusRepository
    {
        private DRAMERELContext _context;
        public OrdemServicoStatusRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(OrdemServicoStatus status)
        {
            // Marks every column Modified, which lets an untracked status from ObterPorId be
            // written back.
            _context.Entry(status).State = EntityState.Modified;
        }

        public void Eliminar(OrdemServicoStatus status)
        {
            _context.OrdemServicosStatus.Remove(status);
        }

        public void Inserir(OrdemServicoStatus status)
        {
            _context.OrdemServicosStatus.Add(status);
        }

        /// <summary>
        /// Returns null when no status has this id, including ones flagged Eliminado.
        /// </summary>
        public OrdemServicoStatus ObterPorId(Guid id)
        {
            return
                _context.OrdemServicosStatus
               .AsNoTracking()
               .Where(x => x.Id == id)
               .FirstOrDefault();
        }

        /// <summary>
        /// Matches descriptions starting with nome through SQL LIKE, so % or _ inside nome act as
        /// wildcards; statuses with Eliminado true are skipped while null or false are kept.
        /// </summary>
        public IEnumerable<OrdemServicoStatus> RecuperarPorNome(string nome)
        {
            return
                _context.OrdemServicosStatus
                .AsNoTracking()
                .Where(x => x.Eliminado!=true && EF.Functions.Like(x.Descricao, string.Format("{0}%", nome)))
                .ToList()
                ;
        }
    }
}
