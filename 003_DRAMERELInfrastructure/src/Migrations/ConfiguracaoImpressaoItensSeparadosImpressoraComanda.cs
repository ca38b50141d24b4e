/*
 * Entity Framework Core migration that adds a required boolean column, ImprimirItensSeparado, to
 * the ImpressoraComanda table and removes it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20251119195416_ConfiguracaoImpressaoItensSeparadosImpressoraComanda")]
    /// <inheritdoc />
    public partial class ConfiguracaoImpressaoItensSeparadosImpressoraComanda : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is declared not null, so the false default gives every existing row a
            // value when the column is added.
            migrationBuilder.AddColumn<bool>(
                name: "ImprimirItensSeparado",
                table: "ImpressoraComanda",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored flag value, and running Up again resets each row
            // to false.
            migrationBuilder.DropColumn(
                name: "ImprimirItensSeparado",
                table: "ImpressoraComanda");
        }
    }
}
