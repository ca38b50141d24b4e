/*
 * Opens an explicit database transaction, saves tracked changes and commits or rolls back on the
 * context. A caller can call BeginTransaction, stage changes through repositories and then call
 * Commit. Without BeginTransaction, Commit only saves, and each SaveChanges call runs in its own
 * implicit transaction.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Transaction
{
    /// <summary>
    /// Groups repository changes on the shared DRAMERELContext so they can be saved, committed or rolled
    /// back together.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private readonly DRAMERELContext _context;

        public UnitOfWork(DRAMERELContext context)
        {
            _context = context;
        }

        #region .: Methods :.
        public void BeginTransaction()
        {
            _context.Database.BeginTransaction();
        }

        public CommandResponse Commit()
        {
            // Saving first writes the staged changes inside the open transaction, if there is one.
            var result = _context.SaveChanges();

            if (_context.Database.CurrentTransaction != null)
            {
                _context.Database.CurrentTransaction.Commit();
            }

            // Success needs at least one written entry, so committing with nothing pending reports
            // false.
            return new CommandResponse(result > 0);
        }

        public bool HasOpenTransaction()
        {
            return _context.Database.CurrentTransaction != null;
        }

        public void Rollback()
        {
            // Pending entries are detached even when no transaction is open, so a later save on
            // this context skips them.
            Reset();

            if (HasOpenTransaction())
            {
                _context.Database.CurrentTransaction.Rollback();
            }
        }

        public CommandResponse SaveChanges()
        {
            // Leaves any open transaction uncommitted.
            return new CommandResponse(_context.SaveChanges() > 0);
        }
        #endregion

        /// <summary>
        /// Unchanged entries stay tracked. Detaching a Deleted entry forgets it rather than
        /// restoring it.
        /// </summary>
        private void Reset()
        {
            var changedEntries = _context.ChangeTracker.Entries()
                .Where(e => e.State == EntityState.Added || e.State == EntityState.Modified || e.State == EntityState.Deleted)
                .ToList();

            foreach (var entry in changedEntries)
            {
                entry.State = EntityState.Detached;
            }
        }
    }
}
