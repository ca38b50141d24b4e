/*
 * Database migration contract: Migrate runs the migration step, and three calls list all, applied
 * and pending migration names as strings.
 */
using System.Collections.Generic;

namespace DRAMEREL.Domain.Configuracao.Repositories
{
    public interface IMigrationRepository
    {
        void Migrate();
        IEnumerable<string> GetMigrations();
        IEnumerable<string> GetAppliedMigrations();
        IEnumerable<string> GetPendingMigrations();
    }
}
