/*
 * Adds a nullable string column CodigoAntigo to the Produto table when this migration is applied,
 * and removes it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201230144323_AlteracaoProdutoCodigoAntigo")]
    public partial class AlteracaoProdutoCodigoAntigo : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing Produto rows remain valid without a default value.
            migrationBuilder.AddColumn<string>(
                name: "CodigoAntigo",
                table: "Produto",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up; any data stored in CodigoAntigo is lost.
            migrationBuilder.DropColumn(
                name: "CodigoAntigo",
                table: "Produto");
        }
    }
}
