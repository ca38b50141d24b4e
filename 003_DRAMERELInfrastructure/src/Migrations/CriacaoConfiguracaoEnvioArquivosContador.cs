/*
 * EF Core migration that changes the default on an existing column of the Empresa table and adds a
 * table of per-company settings flags for sending files to the accountant. Up first alters the
 * column, then creates the table. Down undoes the same two steps in reverse order: it drops the
 * table, then restores the previous default.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CriacaoConfiguracaoEnvioArquivosContador : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the default value changes, moving one day later. Type and nullability stay as
            // before, so existing rows keep their stored values. The default only fills rows
            // inserted without this column.
            migrationBuilder.AlterColumn<DateTime>(
                name: "DataUltimoEnvioArquivosEscritorio",
                table: "Empresa",
                type: "timestamp without time zone",
                nullable: false,
                defaultValue: new DateTime(2021, 11, 20, 0, 0, 0, 0, DateTimeKind.Local),
                oldClrType: typeof(DateTime),
                oldType: "timestamp without time zone",
                oldDefaultValue: new DateTime(2021, 11, 19, 0, 0, 0, 0, DateTimeKind.Local));

            // The CLR byte key maps to a PostgreSQL smallint column. Every flag and the recipient
            // address are non-nullable, so each insert must supply all of them.
            migrationBuilder.CreateTable(
                name: "ConfiguracaoEnvioArquivosContador",
                columns: table => new
                {
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    EmailDestinatario = table.Column<string>(type: "text", nullable: false),
                    XmlCompras = table.Column<bool>(type: "boolean", nullable: false),
                    XmlNFes = table.Column<bool>(type: "boolean", nullable: false),
                    XmlNFCes = table.Column<bool>(type: "boolean", nullable: false),
                    XmlCFeSat = table.Column<bool>(type: "boolean", nullable: false),
                    SpedFiscal = table.Column<bool>(type: "boolean", nullable: false),
                    SpedFiscalEstoqueMensal = table.Column<bool>(type: "boolean", nullable: false),
                    SpedContribuicoes = table.Column<bool>(type: "boolean", nullable: false),
                    RelatorioPosicaoEstoque = table.Column<bool>(type: "boolean", nullable: false),
                    RelatorioLucratividade = table.Column<bool>(type: "boolean", nullable: false),
                    RelatorioProdutosVendidosPorTributo = table.Column<bool>(type: "boolean", nullable: false),
                    ResumoLmc = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    // With EmpresaId as the whole primary key, a company can have at most one
                    // settings row. Inserting a second row for the same company fails.
                    table.PrimaryKey("PK_ConfiguracaoEnvioArquivosContador", x => x.EmpresaId);
                    // The cascade means deleting an Empresa row also deletes its settings row
                    // instead of being blocked by it.
                    table.ForeignKey(
                        name: "FK_ConfiguracaoEnvioArquivosContador_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards every stored settings row, and running Up again
            // recreates it empty.
            migrationBuilder.DropTable(
                name: "ConfiguracaoEnvioArquivosContador");

            // Puts back the earlier default, one day before the value Up set.
            migrationBuilder.AlterColumn<DateTime>(
                name: "DataUltimoEnvioArquivosEscritorio",
                table: "Empresa",
                type: "timestamp without time zone",
                nullable: false,
                defaultValue: new DateTime(2021, 11, 19, 0, 0, 0, 0, DateTimeKind.Local),
                oldClrType: typeof(DateTime),
                oldDefaultValue: new DateTime(2021, 11, 20, 0, 0, 0, 0, DateTimeKind.Local));
        }
    }
}
