/*
 * Entity Framework Core migration with PostgreSQL-style SQL that adds credit and debit
 * receipt-term columns to Adquirente, creates the AdquirentePlano table linked to it, and fills in
 * data. Up runs the schema changes first, then the data updates, which rely on the new columns
 * existing. Down drops the table and then both columns.
 */
#region

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#endregion

namespace DRAMEREL.Infrastructure.Migrations;

[DbContext(typeof(DRAMERELContext))]
[Migration("20220429173915_AdquirenteComissaoPadraoDiasRecDebitoCredito")]
public partial class AdquirenteComissaoPadraoDiasRecDebitoCredito : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The default of 0 lets existing rows satisfy NOT NULL. The Sql step below then overwrites
        // it.
        migrationBuilder.AddColumn<int>(
            "PrazoRecebimentoCredito",
            "Adquirente",
            nullable: false,
            defaultValue: 0);

        migrationBuilder.AddColumn<int>(
            "PrazoRecebimentoDebito",
            "Adquirente",
            nullable: false,
            defaultValue: 0);

        migrationBuilder.CreateTable(
            "AdquirentePlano",
            table => new
            {
                Id = table.Column<Guid>(nullable: false),
                AdquirenteId = table.Column<Guid>(nullable: false),
                TipoCartao = table.Column<int>(nullable: false),
                Parcelas = table.Column<byte>(nullable: false),
                Comissao = table.Column<decimal>(nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_AdquirentePlano", x => x.Id);
                // Cascade means deleting an Adquirente also deletes its AdquirentePlano rows.
                table.ForeignKey(
                    "FK_AdquirentePlano_Adquirente_AdquirenteId",
                    x => x.AdquirenteId,
                    "Adquirente",
                    "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Indexes the foreign-key column so lookups of an acquirer's plans avoid a full scan.
        migrationBuilder.CreateIndex(
            "IX_AdquirentePlano_AdquirenteId",
            "AdquirentePlano",
            "AdquirenteId");

        // Has no WHERE clause, so every existing Adquirente gets 2 and 30.
        migrationBuilder.Sql(
            "UPDATE \"Adquirente\" SET \"PrazoRecebimentoDebito\" = 2, \"PrazoRecebimentoCredito\" = 30");

        // Recomputes DataVencimento for values whose card row has TipoCartao 1. The casts drop the
        // time of day, so a launch at any hour yields midnight of that date plus 30 days. The
        // inner joins leave values without a card row unchanged.
        migrationBuilder.Sql(
            "Update \"FinanceiroValor\" " +
            "SET \"DataVencimento\" = FV.\"DataVencimento\" " +
            "From(Select " +
            "FV.\"Id\", " +
            "F.\"DataLancamento\"::timestamp::date + INTERVAL '30 days' AS \"DataVencimento\" " +
            "From \"Financeiro\" AS F " +
            "Inner Join \"FinanceiroValor\" As FV On F.\"Id\" = FV.\"FinanceiroId\" " +
            "Inner Join \"FinanceiroValorCartao\" AS FVC On FV.\"Id\" = FVC.\"FinanceiroValorId\" " +
            "Where FVC.\"TipoCartao\" = 1) AS FV " +
            "Where \"FinanceiroValor\".\"Id\" = FV.\"Id\"");

        // Same update for TipoCartao 2 with 2 days. The two offsets equal the debit and credit
        // values set above.
        migrationBuilder.Sql(
            "Update \"FinanceiroValor\" " +
            "SET \"DataVencimento\" = FV.\"DataVencimento\" " +
            "From(Select " +
            "FV.\"Id\", " +
            "F.\"DataLancamento\"::timestamp::date + INTERVAL '2 day' AS \"DataVencimento\" " +
            "From \"Financeiro\" AS F " +
            "Inner Join \"FinanceiroValor\" As FV On F.\"Id\" = FV.\"FinanceiroId\" " +
            "Inner Join \"FinanceiroValorCartao\" AS FVC On FV.\"Id\" = FVC.\"FinanceiroValorId\" " +
            "Where FVC.\"TipoCartao\" = 2) AS FV " +
            "Where \"FinanceiroValor\".\"Id\" = FV.\"Id\"");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable(
            "AdquirentePlano");

        migrationBuilder.DropColumn(
            "PrazoRecebimentoCredito",
            "Adquirente");

        migrationBuilder.DropColumn(
            "PrazoRecebimentoDebito",
            "Adquirente");
    }
}
