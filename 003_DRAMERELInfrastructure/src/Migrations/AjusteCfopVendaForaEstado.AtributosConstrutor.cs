/*
 * Registers this migration with Entity Framework Core, binding it to DRAMERELContext and to the
 * identifier that orders it among that context's migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220429105348_AjusteCfopVendaForaEstado")]
    public partial class AjusteCfopVendaForaEstado : Migration
    {
        /// <summary>
        /// Empty and parameterless, because Entity Framework Core creates migration instances
        /// through a public parameterless constructor.
        /// </summary>
        public AjusteCfopVendaForaEstado()
        {
        }
    }
}
