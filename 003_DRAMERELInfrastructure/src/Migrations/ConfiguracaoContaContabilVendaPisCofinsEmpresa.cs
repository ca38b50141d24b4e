using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210921125712_ConfiguracaoContaContabilVendaPisCofinsEmpresa")]
    public partial class ConfiguracaoContaContabilVendaPisCofinsEmpresa : Migration
    {
        /// <summary>
        /// Adds three optional text columns to Empresa. Because they are nullable, rows that
        /// already exist keep NULL and the migration needs no default value. A value longer than 60
        /// characters is rejected by the database. The company also gets the type of its sale screen,
        /// Antiga (0) for every existing row.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "NumeroContaContabilCofins",
                table: "Empresa",
                maxLength: 60,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "NumeroContaContabilPis",
                table: "Empresa",
                maxLength: 60,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "NumeroContaContabilVenda",
                table: "Empresa",
                maxLength: 60,
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "TipoTelaVenda",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Down drops all four columns, so any account numbers and sale screen types stored in them
        /// are lost when the migration is reverted.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "NumeroContaContabilCofins",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "NumeroContaContabilPis",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "NumeroContaContabilVenda",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "TipoTelaVenda",
                table: "Empresa");
        }
    }
}
