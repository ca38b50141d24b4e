using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240106162848_ConfiguracaoConsultaSpc")]
    public partial class ConfiguracaoConsultaSpc : Migration
    {
        public ConfiguracaoConsultaSpc()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "SpcRegional",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "SpcCodigoEmpresa",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "SpcSenha",
                table: "Empresa",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SpcSolicitante",
                table: "Empresa",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SpcCodigoConsultaJuridica",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "SpcCodigoConsultaFisica",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "SpcPrazoValidadeConsultaMeses",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.CreateTable(
                name: "SpcConsulta",
                columns: table => new
                {
                    Documento = table.Column<string>(type: "character varying(14)", maxLength: 14, nullable: false),
                    DataConsulta = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    RetornoConsulta = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SpcConsulta", x => x.Documento);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "SpcConsulta");

            migrationBuilder.DropColumn(
                name: "SpcRegional",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "SpcCodigoEmpresa",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "SpcSenha",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "SpcSolicitante",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "SpcCodigoConsultaJuridica",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "SpcCodigoConsultaFisica",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "SpcPrazoValidadeConsultaMeses",
                table: "Empresa");
        }
    }
}
