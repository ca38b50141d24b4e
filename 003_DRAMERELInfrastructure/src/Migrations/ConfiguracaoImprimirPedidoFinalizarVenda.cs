#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20231208230249_ConfiguracaoImprimirPedidoFinalizarVenda")]
    public partial class ConfiguracaoImprimirPedidoFinalizarVenda : Migration
    {
        /// <summary>
        /// Company setting that prints the order when a sale is finished; existing companies start
        /// with it off.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "ImprimirPedidoFinalizarVenda",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ImprimirPedidoFinalizarVenda",
                table: "Empresa");
        }
    }
}
