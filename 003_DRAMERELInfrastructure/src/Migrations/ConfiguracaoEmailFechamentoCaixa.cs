/*
 * Entity Framework Core migration that adds a nullable text column for a cash-closing e-mail
 * address to the company table in Up and removes it again in Down, so the schema can move either
 * way.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230916194832_ConfiguracaoEmailFechamentoCaixa")]
    public partial class ConfiguracaoEmailFechamentoCaixa : Migration
    {
        /// <summary>
        /// Both Up and Down read this name, so they always act on the same table.
        /// </summary>
        private static readonly string tableName = "Empresa";

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Address that receives the cash-register closing report; empty for existing companies.
            migrationBuilder.AddColumn<string>(
                name: "EMailFechamentoCaixa",
                table: tableName,
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes the column together with every address stored in it since Up
            // ran.
            migrationBuilder.DropColumn(
                name: "EMailFechamentoCaixa",
                table: tableName);
        }
    }
}
