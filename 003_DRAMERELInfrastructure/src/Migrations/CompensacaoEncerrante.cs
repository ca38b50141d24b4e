/*
 * Declares an Entity Framework Core migration, bound by its attributes to DRAMERELContext and
 * ordered by its timestamped id.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201116142648_CompensacaoEncerrante")]
    public partial class CompensacaoEncerrante : Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection, which needs a public parameterless
        /// constructor.
        /// </summary>
        public CompensacaoEncerrante()
        {
        }
    }
}
