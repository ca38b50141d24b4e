using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations;

[DbContext(typeof(DRAMERELContext))]
[Migration("20230916194830_AgendaContasDefaultFornecedores")]
public partial class AgendaContasDefaultFornecedores : Migration
{
    /// <summary>
    /// Company setting that lists the suppliers by default in the bills agenda; existing companies
    /// start with it off.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.AddColumn<bool>(
            name: "AgendaContasDefaultFornecedores",
            table: "Empresa",
            type: "boolean",
            nullable: false,
            defaultValue: false);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "AgendaContasDefaultFornecedores",
            table: "Empresa");
    }
}
