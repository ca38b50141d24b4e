/*
 * Binds the ClienteConsumidor migration to DRAMERELContext and gives it the identifier EF Core
 * uses to order and record applied migrations.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200407130603_ClienteConsumidor")]
    public partial class ClienteConsumidor : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor.
        /// </summary>
        public ClienteConsumidor() : base() {}
    }
}
