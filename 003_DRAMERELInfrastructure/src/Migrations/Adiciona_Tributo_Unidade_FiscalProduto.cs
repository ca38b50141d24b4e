/*
 * EF Core schema migration that adds a tax-code column and a unit column to FiscalProduto and
 * links the unit to Unidade.Id through an indexed foreign key. Down undoes these steps in reverse
 * order.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200207144125_Adiciona_Tributo_Unidade_FiscalProduto")]
    public partial class Adiciona_Tributo_Unidade_FiscalProduto : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows get 1.
            migrationBuilder.AddColumn<int>(
                name: "Tributo",
                table: "FiscalProduto",
                nullable: false,
                defaultValue: 1);

            // Existing rows get "UN". If FiscalProduto already holds data, adding the foreign key
            // below then requires a Unidade row whose Id is "UN".
            migrationBuilder.AddColumn<string>(
                name: "Unidade",
                table: "FiscalProduto",
                maxLength: 4,
                nullable: false,
                defaultValue: "UN");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalProduto_Unidade",
                table: "FiscalProduto",
                column: "Unidade");

            // With Cascade, deleting a Unidade row also deletes every FiscalProduto row that
            // references it.
            migrationBuilder.AddForeignKey(
                name: "FK_FiscalProduto_Unidade_Unidade",
                table: "FiscalProduto",
                column: "Unidade",
                principalTable: "Unidade",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint goes first because it depends on the Unidade column that is dropped
            // below.
            migrationBuilder.DropForeignKey(
                name: "FK_FiscalProduto_Unidade_Unidade",
                table: "FiscalProduto");

            migrationBuilder.DropIndex(
                name: "IX_FiscalProduto_Unidade",
                table: "FiscalProduto");

            migrationBuilder.DropColumn(
                name: "Tributo",
                table: "FiscalProduto");

            migrationBuilder.DropColumn(
                name: "Unidade",
                table: "FiscalProduto");
        }
    }
}
