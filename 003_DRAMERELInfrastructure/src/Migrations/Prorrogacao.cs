/*
 * EF Core migration that replaces the two before/after amount columns of FinanceiroValorAlteracao
 * with one Valor column and creates a FinanceiroValorProrrogacao table linking a FinanceiroValor
 * and a Lancamento to a previous date. Up also registers an access function. Down drops the new
 * table and rebuilds the old columns. Table, key and index names come from nameof on domain
 * classes, so renaming those classes changes the names this migration emits.
 */
using System;
using Include.Core._Base.Entities.Functions;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20221011124613_Prorrogacao")]
    public partial class Prorrogacao : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old amount columns are dropped before Valor is added and nothing copies their
            // data, so existing rows lose both amounts.
            migrationBuilder.DropColumn(
                name: "ValorAnterior",
                table: nameof(FinanceiroValorAlteracao));

            migrationBuilder.DropColumn(
                name: "ValorAtual",
                table: nameof(FinanceiroValorAlteracao));

            // The 0 default fills Valor on rows that already exist, which a non-nullable column
            // needs.
            migrationBuilder.AddColumn<decimal>(
                name: "Valor",
                table: nameof(FinanceiroValorAlteracao),
                nullable: false,
                defaultValue: 0m);

            // DataAnterior uses a timestamp type without time zone, so stored values carry no
            // offset.
            migrationBuilder.CreateTable(
                name: nameof(FinanceiroValorProrrogacao),
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    FinanceiroValorId = table.Column<Guid>(nullable: false),
                    LancamentoId = table.Column<Guid>(nullable: false),
                    DataAnterior = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey($"PK_{nameof(FinanceiroValorProrrogacao)}", x => x.Id);
                    // With cascade, deleting a FinanceiroValor row also deletes its prorrogacao
                    // rows.
                    table.ForeignKey(
                        name: $"FK_{nameof(FinanceiroValorProrrogacao)}_{nameof(FinanceiroValor)}_{nameof(FinanceiroValorProrrogacao.FinanceiroValorId)}",
                        column: x => x.FinanceiroValorId,
                        principalTable: nameof(FinanceiroValor),
                        principalColumn: nameof(FinanceiroValor.Id),
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Lancamento likewise cascades to the prorrogacao rows that
                    // reference it.
                    table.ForeignKey(
                        name: $"FK_{nameof(FinanceiroValorProrrogacao)}_{nameof(Lancamento)}_{nameof(FinanceiroValorProrrogacao.LancamentoId)}",
                        column: x => x.LancamentoId,
                        principalTable: nameof(Lancamento),
                        principalColumn: nameof(Lancamento.Id),
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes on both foreign key columns serve lookups by parent and the cascading
            // deletes.
            migrationBuilder.CreateIndex(
                name: $"IX_{nameof(FinanceiroValorProrrogacao)}_{nameof(FinanceiroValorProrrogacao.FinanceiroValorId)}",
                table: nameof(FinanceiroValorProrrogacao),
                column: nameof(FinanceiroValorProrrogacao.FinanceiroValorId));

            migrationBuilder.CreateIndex(
                name: $"IX_{nameof(FinanceiroValorProrrogacao)}_{nameof(FinanceiroValorProrrogacao.LancamentoId)}",
                table: nameof(FinanceiroValorProrrogacao),
                column: nameof(FinanceiroValorProrrogacao.LancamentoId));

            // The helper receives the builder by reference and adds the
            // ContaClientePendenteProrrogar function within this same migration.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ContaClientePendenteProrrogar);
        }

        /// <summary>
        /// Steps run roughly in reverse order of Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The table is dropped first, and its foreign keys go with it.
            migrationBuilder.DropTable(
                name: nameof(FinanceiroValorProrrogacao));

            migrationBuilder.DropColumn(
                name: "Valor",
                table: nameof(FinanceiroValorAlteracao));

            migrationBuilder.AddColumn<decimal>(
                name: "ValorAnterior",
                table: nameof(FinanceiroValorAlteracao),
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "ValorAtual",
                table: nameof(FinanceiroValorAlteracao),
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }
    }
}
