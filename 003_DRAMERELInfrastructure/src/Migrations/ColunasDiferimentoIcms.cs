/*
 * EF Core migration that adds two required numeric decimal columns to the FiscalProduto table, and
 * removes both again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ColunasDiferimentoIcms : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A default of 0 is needed so rows already in FiscalProduto can satisfy the non-null
            // constraint.
            migrationBuilder.AddColumn<decimal>(name: "AliquotaIcmsDiferimento", table: "FiscalProduto", type: "numeric", nullable: false, defaultValue: 0m);
            migrationBuilder.AddColumn<decimal>(name: "TotalIcmsDiferimento", table: "FiscalProduto", type: "numeric", nullable: false, defaultValue: 0m);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any values stored in them.
            migrationBuilder.DropColumn(name: "AliquotaIcmsDiferimento", table: "FiscalProduto");
            migrationBuilder.DropColumn(name: "TotalIcmsDiferimento", table: "FiscalProduto");
        }
    }
}
