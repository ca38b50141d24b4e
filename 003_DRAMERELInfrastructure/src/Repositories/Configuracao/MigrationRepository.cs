/*
 * Passes EF Core migration queries and the migrate call straight to the context's Database facade.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Configuracao
{
    /// <summary>
    /// Exposes EF Core migration state for the DRAMERELContext model.
    /// </summary>
    public class MigrationRepository : IMigrationRepository
    {
        private DRAMERELContext _context;

        public MigrationRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public IEnumerable<string> GetAppliedMigrations()
        {
            // Read from the migrations history table in the database.
            return _context.Database.GetAppliedMigrations();
        }

        public IEnumerable<string> GetMigrations()
        {
            return _context.Database.GetMigrations();
        }

        public IEnumerable<string> GetPendingMigrations()
        {
            // Migrations defined in the assembly that the history table does not list yet.
            return _context.Database.GetPendingMigrations();
        }

        public void Migrate()
        {
            // Applies every pending migration in order, creating the database first if it does not
            // exist.
            _context.Database.Migrate();
        }
    }
}
