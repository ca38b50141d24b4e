/*
 * Binds this partial migration class to DRAMERELContext and gives it the migration identifier that
 * Entity Framework Core records once it is applied.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240813135700_AjustesTabelaPreco")]
    public partial class AjustesTabelaPreco : Migration
    {
        /// <summary>
        /// Explicit public parameterless constructor with an empty body; it runs only the implicit
        /// base Migration constructor.
        /// </summary>
        public AjustesTabelaPreco()
        {
        }
    }
}
