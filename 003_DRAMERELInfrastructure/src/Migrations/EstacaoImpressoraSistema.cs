/*
 * Entity Framework Core migration that adds a nullable text column ImpressoraSistema to Estacao,
 * fills it from each row's ImpressoraFiscal, and drops it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class EstacaoImpressoraSistema : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows can take the new column before the copy below fills it.
            migrationBuilder.AddColumn<string>(
                name: "ImpressoraSistema",
                table: "Estacao",
                nullable: true);

            // Must run after AddColumn; it copies ImpressoraFiscal row by row, so null sources
            // stay null.
            migrationBuilder.Sql(@"UPDATE ""Estacao"" SET ""ImpressoraSistema"" = ""ImpressoraFiscal""");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback discards any values held in this column; ImpressoraFiscal itself is left
            // unchanged.
            migrationBuilder.DropColumn(
                name: "ImpressoraSistema",
                table: "Estacao");
        }
    }
}
