using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210909173844_EmpresaAddImpressaoComprovanteFiscalOpcional")]
    public partial class EmpresaAddImpressaoComprovanteFiscalOpcional : Migration
    {
        /// <summary>
        /// The company chooses whether printing the fiscal receipt is optional at the end of a sale;
        /// off by default.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "ImpressaoComprovanteFiscalOpcional",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ImpressaoComprovanteFiscalOpcional",
                table: "Empresa");
        }
    }
}
