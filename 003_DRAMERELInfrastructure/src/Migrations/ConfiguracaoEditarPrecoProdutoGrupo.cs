/*
 * EF Core migration that adds a non-nullable boolean EditaPreco column to the ProdutoGrupo table
 * in Up and removes it in Down.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210922002454_ConfiguracaoEditarPrecoProdutoGrupo")]
    public partial class ConfiguracaoEditarPrecoProdutoGrupo : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so the false default is what existing ProdutoGrupo rows
            // receive when the column is added.
            migrationBuilder.AddColumn<bool>(
                name: "EditaPreco",
                table: "ProdutoGrupo",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so running Up again resets every row
            // to false.
            migrationBuilder.DropColumn(
                name: "EditaPreco",
                table: "ProdutoGrupo");
        }
    }
}
