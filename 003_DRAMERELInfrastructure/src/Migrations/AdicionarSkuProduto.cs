/*
 * Entity Framework Core migration that adds an optional Sku text column to the Produto table and
 * removes it again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220308221927_AdicionarSkuProduto")]
    public partial class AdicionarSkuProduto : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get null and need no default value; the 40-character
            // limit bounds stored values.
            migrationBuilder.AddColumn<string>(
                name: "Sku",
                table: "Produto",
                maxLength: 40,
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored Sku value.
            migrationBuilder.DropColumn(
                name: "Sku",
                table: "Produto");
        }
    }
}
