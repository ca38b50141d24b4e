/*
 * EF Core schema migration that adds two optional text columns: Veiculo, up to 100 characters, on
 * VendaVeiculo, and Documento, up to 14 characters, on Venda. Down removes both.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class VendaCpfCnpj_Veiculo : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being nullable, the new column needs no default value for rows already in the table.
            migrationBuilder.AddColumn<string>(
                table: "VendaVeiculo",
                name: "Veiculo",
                maxLength: 100,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                table: "Venda",
                name: "Documento",
                maxLength: 14,
                nullable: true);
        }

        /// <summary>
        /// Dropping the columns discards any values stored in them since Up ran.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                table: "VendaVeiculo",
                name: "Veiculo");

            migrationBuilder.DropColumn(
                table: "Venda",
                name: "Documento");
        }
    }
}
