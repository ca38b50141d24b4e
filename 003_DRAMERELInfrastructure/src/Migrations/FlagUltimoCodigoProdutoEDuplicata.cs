using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220908200022_FlagUltimoCodigoProdutoEDuplicata")]
    public partial class FlagUltimoCodigoProdutoEDuplicata : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Per-company counters behind Empresa.IncrementarUltimoCodigoProduto and
            // IncrementarCodigoDuplicata; every company starts at 0.
            migrationBuilder.AddColumn<int>(
                name: "UltimoCodigoProduto",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "UltimoCodigoDuplicata",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "UltimoCodigoProduto",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "UltimoCodigoDuplicata",
                table: "Empresa");
        }
    }
}
