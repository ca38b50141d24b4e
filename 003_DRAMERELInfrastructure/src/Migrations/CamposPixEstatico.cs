/*
 * Extends the database schema of DRAMERELContext with three nullable text columns on the Empresa
 * table in Up, and Down removes the same columns so the migration can be rolled back.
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
    [Migration("20250328182429_CamposPixEstatico")]
    public partial class CamposPixEstatico : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing Empresa rows stay valid without a default value, and each new
            // column starts as null.
            migrationBuilder.AddColumn<string>(
                name: "PixChave",
                table: "Empresa",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "PixCidade",
                table: "Empresa",
                type: "text",
                nullable: true);

            // The type text maps to PostgreSQL's unbounded text type, so the database enforces no
            // length limit on these values.
            migrationBuilder.AddColumn<string>(
                name: "PixNome",
                table: "Empresa",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops exactly the columns Up added, discarding any values stored in them.
            migrationBuilder.DropColumn(
                name: "PixChave",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "PixCidade",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "PixNome",
                table: "Empresa");
        }
    }
}
