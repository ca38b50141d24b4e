/*
 * Registers an Entity Framework Core migration for DRAMERELContext through its DbContext and
 * Migration attributes, which the migrations tooling reads to find and order it.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201219135956_AdicionaPrecoProdutoDralenix")]
    public partial class AdicionaPrecoProdutoDralenix : Migration
    {
        /// <summary>
        /// Does nothing, so the migration can be created without arguments.
        /// </summary>
        public AdicionaPrecoProdutoDralenix()
        {

        }
    }
}
