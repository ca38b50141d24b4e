/*
 * Reads and stages changes to fiscal nature records through the shared Entity Framework context.
 * The write methods only set tracking state and never call SaveChanges, so nothing reaches the
 * database until the context is saved. Reads use AsNoTracking, so edits to returned entities are
 * not picked up unless the entity is passed back to Atualizar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.ControleFiscal
{
    public class FiscalNaturezaRepository : IFiscalNaturezaRepository
    {
        private DRAMERELContext _context;
        public FiscalNaturezaRepository(DRAMERELContext context)
        {
            _context = context;
        }
        /// <summary>
        /// Entry attaches an untracked entity and marks every property modified, so the whole row
        /// is written on save, not only the changed columns.
        /// </summary>
        public void Atualizar(FiscalNatureza natureza) => _context.Entry(natureza).State = EntityState.Modified;
        public void Eliminar(FiscalNatureza natureza) => _context.FiscalNaturezas.Remove(natureza);
        public void Inserir(FiscalNatureza natureza) => _context.FiscalNaturezas.Add(natureza);
        public IEnumerable<FiscalNaturezaProcuraCommand> ProcurarPorOperacao(EFiscalTipoOperacao operacao) => _context.FiscalNaturezas.AsNoTracking().Where(x => x.Operacao == operacao).Select(x => new FiscalNaturezaProcuraCommand(x.Id, x.Natureza, x.Operacao)).ToList();
        /// <summary>
        /// Prefix match: a nome of "Ven" becomes the pattern "Ven%" and matches any Natureza
        /// starting with it. A % or _ inside nome also acts as a wildcard.
        /// </summary>
        public IEnumerable<FiscalNaturezaProcuraCommand> ProcurarPorTexto(string nome) => _context.FiscalNaturezas.AsNoTracking().Where(x => EF.Functions.Like(x.Natureza, nome + "%")).Select(x => new FiscalNaturezaProcuraCommand(x.Id, x.Natureza, x.Operacao)).ToList();
        public FiscalNatureza RecuperarPorId(Guid id) => _context.FiscalNaturezas.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        /// <summary>
        /// Contains becomes an IN list, so unknown ids are skipped and an empty input gives an
        /// empty list.
        /// </summary>
        public IEnumerable<FiscalNatureza> RecuperarPorIds(IEnumerable<Guid> fiscalNaturezaIds) => _context.FiscalNaturezas.AsNoTracking().Where(x => fiscalNaturezaIds.Contains(x.Id)).ToList();
        public IEnumerable<FiscalNatureza> RecuperarTodos() => _context.FiscalNaturezas.AsNoTracking().ToList();
    }
}
