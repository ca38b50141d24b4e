using Dapper;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations;

[DbContext(typeof(DRAMERELContext))]
[Migration("20240604151035_ParametroPermissaoEditarCustoCompra")]
public partial class ParametroPermissaoEditarCustoCompra : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.AddColumn<bool>(
            name: "PermissaoEditarCustoCompra",
            table: "Empresa",
            type: "boolean",
            nullable: false,
            defaultValue: false);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "PermissaoEditarCustoCompra",
            table: "Empresa");
    }
}
