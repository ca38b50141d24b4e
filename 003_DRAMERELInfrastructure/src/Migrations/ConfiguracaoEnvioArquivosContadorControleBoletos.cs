/*
 * Entity Framework Core migration for PostgreSQL. It drops the default on a company timestamp
 * column, adds three tables that hang one-to-one off existing financial rows, and then stamps that
 * column on every company. Each new table's primary key is also its foreign key to a parent, so a
 * parent has at most one such row. Down removes the tables, children first, and restores the
 * default.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ConfiguracaoEnvioArquivosContadorControleBoletos : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the default is removed; stored values stay as they were until the UPDATE at the
            // end of Up.
            migrationBuilder.AlterColumn<DateTime>(
                name: "DataUltimoEnvioArquivosEscritorio",
                table: "Empresa",
                type: "timestamp without time zone",
                nullable: false,
                oldClrType: typeof(DateTime),
                oldType: "timestamp without time zone",
                oldDefaultValue: new DateTime(2021, 11, 20, 0, 0, 0, 0, DateTimeKind.Local));

            // Keyed by FinanceiroId, so each Financeiro has at most one renegotiation. The Id
            // column is not part of any key or constraint here.
            migrationBuilder.CreateTable(
                name: "FinanceiroRenegociacao",
                columns: table => new
                {
                    FinanceiroId = table.Column<Guid>(type: "uuid", nullable: false),
                    TotalBruto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalDesconto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalAcrescimo = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalLiquido = table.Column<decimal>(type: "numeric", nullable: false),
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FinanceiroRenegociacao", x => x.FinanceiroId);
                    // The cascade reaches further. Deleting a Financeiro removes its
                    // renegotiation, which in turn removes the FinanceiroValorRenegociado rows
                    // through the foreign key below.
                    table.ForeignKey(
                        name: "FK_FinanceiroRenegociacao_Financeiro_FinanceiroId",
                        column: x => x.FinanceiroId,
                        principalTable: "Financeiro",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FinanceiroValorBoleto",
                columns: table => new
                {
                    FinanceiroValorId = table.Column<Guid>(type: "uuid", nullable: false),
                    ContaBancoCarteiraId = table.Column<Guid>(type: "uuid", nullable: false),
                    NossoNumero = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // The shared key and foreign key give at most one boleto record per
                    // FinanceiroValor.
                    table.PrimaryKey("PK_FinanceiroValorBoleto", x => x.FinanceiroValorId);
                    // The truncated constraint name must be used exactly as written by any later
                    // migration that drops or alters this key.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorBoleto_ContaBancoCarteira_ContaBancoCarteira~",
                        column: x => x.ContaBancoCarteiraId,
                        principalTable: "ContaBancoCarteira",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a FinanceiroValor removes its boleto record.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorBoleto_FinanceiroValor_FinanceiroValorId",
                        column: x => x.FinanceiroValorId,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FinanceiroValorRenegociado",
                columns: table => new
                {
                    FinanceiroValorId = table.Column<Guid>(type: "uuid", nullable: false),
                    FinanceiroRenegociacaoId = table.Column<Guid>(type: "uuid", nullable: false),
                    SaldoCorrigido = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // Because FinanceiroValorId is the key, one FinanceiroValor can belong to only
                    // one renegotiation.
                    table.PrimaryKey("PK_FinanceiroValorRenegociado", x => x.FinanceiroValorId);
                    // This points at FinanceiroRenegociacao's key column, FinanceiroId, not at its
                    // Id column.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorRenegociado_FinanceiroRenegociacao_Financeir~",
                        column: x => x.FinanceiroRenegociacaoId,
                        principalTable: "FinanceiroRenegociacao",
                        principalColumn: "FinanceiroId",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_FinanceiroValorRenegociado_FinanceiroValor_FinanceiroValorId",
                        column: x => x.FinanceiroValorId,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Only the non-key foreign key columns need their own index; the primary key already
            // indexes the other ones.
            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorBoleto_ContaBancoCarteiraId",
                table: "FinanceiroValorBoleto",
                column: "ContaBancoCarteiraId");

            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorRenegociado_FinanceiroRenegociacaoId",
                table: "FinanceiroValorRenegociado",
                column: "FinanceiroRenegociacaoId");

            // This has no WHERE clause, so it overwrites the column on every Empresa row.
            // CURRENT_DATE is a date, so the value is stored as midnight of the current day.
            migrationBuilder.Sql(@"UPDATE ""Empresa"" SET ""DataUltimoEnvioArquivosEscritorio"" = CURRENT_DATE");
        }

        /// <summary>
        /// The tables are dropped in dependency order. FinanceiroValorRenegociado must go before
        /// FinanceiroRenegociacao, because it references that table.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "FinanceiroValorBoleto");

            migrationBuilder.DropTable(
                name: "FinanceiroValorRenegociado");

            migrationBuilder.DropTable(
                name: "FinanceiroRenegociacao");

            // Down restores the default only. The values written by Up's UPDATE remain in existing
            // rows.
            migrationBuilder.AlterColumn<DateTime>(
                name: "DataUltimoEnvioArquivosEscritorio",
                table: "Empresa",
                type: "timestamp without time zone",
                nullable: false,
                defaultValue: new DateTime(2021, 11, 20, 0, 0, 0, 0, DateTimeKind.Local),
                oldClrType: typeof(DateTime));
        }
    }
}
