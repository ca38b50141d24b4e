#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240106162849_ConfiguracaoEmissaoFichaProdutoFinalizarPrevenda")]
    public partial class ConfiguracaoEmissaoFichaProdutoFinalizarPrevenda : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Same setting as EmissaoFichaFinalizarPedido, for closing a pre-sale.
            migrationBuilder.AddColumn<bool>(
                name: "EmissaoFichaFinalizarPrevenda",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "EmissaoFichaFinalizarPrevenda",
                table: "Empresa");
        }
    }
}
