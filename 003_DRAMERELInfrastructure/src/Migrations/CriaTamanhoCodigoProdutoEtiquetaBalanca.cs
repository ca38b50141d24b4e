/*
 * Entity Framework Core schema migration that adds an integer column to the Empresa table in Up
 * and drops it in Down, so the two methods must stay mirrored.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations;

[DbContext(typeof(DRAMERELContext))]
[Migration("20210916132033_CriaTamanhoCodigoProdutoEtiquetaBalanca")]
public partial class CriaTamanhoCodigoProdutoEtiquetaBalanca : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Because the column is not nullable, the default of 4 fills every existing row during the
        // upgrade.
        migrationBuilder.AddColumn<int>(name: "TamanhoCodigoProdutoEtiquetaBalanca", table: "Empresa", nullable: false, defaultValue: 4);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the column discards its stored values, and reapplying Up resets every row to 4.
        migrationBuilder.DropColumn(
            name: "TamanhoCodigoProdutoEtiquetaBalanca",
            table: "Empresa");
    }
}
