using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#region

using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#endregion

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230925145534_CamposFechamentoCaixaCego")]
    public partial class CamposFechamentoCaixaCego : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<decimal>(
                name: "ValorBancarioInformado",
                table: "CaixaFechamento",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "ValorCartaoInformado",
                table: "CaixaFechamento",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "ValorChequeInformado",
                table: "CaixaFechamento",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "ValorPrazoInformado",
                table: "CaixaFechamento",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ValorBancarioInformado",
                table: "CaixaFechamento");

            migrationBuilder.DropColumn(
                name: "ValorCartaoInformado",
                table: "CaixaFechamento");

            migrationBuilder.DropColumn(
                name: "ValorChequeInformado",
                table: "CaixaFechamento");

            migrationBuilder.DropColumn(
                name: "ValorPrazoInformado",
                table: "CaixaFechamento");
        }
    }
}
