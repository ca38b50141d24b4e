/*
 * An EF Core migration for DRAMERELContext that, on upgrade, adds one row pairing item "S-CMP-MDL"
 * with system 1 in ItemSistemaSistemas and, on rollback, deletes that same row.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250924202809_DefinicaoAcessoDesossa")]
    public partial class DefinicaoAcessoDesossa : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Values follow the order of the columns array, so "S-CMP-MDL" fills IdItemSistema and
            // 1 fills IdSistema.
            migrationBuilder.InsertData(
                table: "ItemSistemaSistemas",
                columns: new[] { "IdItemSistema", "IdSistema" },
                values: new object[,]
                {
                    { "S-CMP-MDL", 1 }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Matching on both columns removes only the exact pair Up inserted, leaving other rows
            // for that item or that system in place.
            migrationBuilder.DeleteData(
                table: "ItemSistemaSistemas",
                keyColumns: new[] { "IdItemSistema", "IdSistema" },
                keyValues: new object[] { "S-CMP-MDL", 1 });
        }
    }
}
