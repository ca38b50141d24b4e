/*
 * Entity Framework Core migration that adds a required boolean ForcarPromissoriaA4 column to the
 * Empresa table and drops it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240705140710_ParametroForcarPromissoriaA4")]
    public partial class ParametroForcarPromissoriaA4 : Migration
    {
        public ParametroForcarPromissoriaA4()
        {
        }

        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills rows already in Empresa, so the column can be non-null
            // without the migration failing on existing data.
            migrationBuilder.AddColumn<bool>(
                name: "ForcarPromissoriaA4",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any stored values are lost, so running Up again resets every row to false.
            migrationBuilder.DropColumn(
                name: "ForcarPromissoriaA4",
                table: "Empresa");
        }
    }
}
