/*
 * Declares an Entity Framework Core migration bound to DRAMERELContext, which the migrations
 * tooling finds through the DbContext and Migration attributes.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220908200021_ControleFicha")]
    public partial class ControleFicha : Migration
    {
        /// <summary>
        /// Entity Framework Core creates migrations through a public parameterless constructor, so
        /// this one must stay even though it does nothing.
        /// </summary>
        public ControleFicha()
        {
        }
    }
}
