/*
 * Registers a bank sales account group and reassigns existing bank-type financial values linked to
 * sale effectivations to that group.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250210200733_GrupoFinanceiroPagamentoPix")]
    public partial class GrupoFinanceiroPagamentoPix : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The group is inserted first, so the id written by the update below points to a row
            // that already exists.
            ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupoFatory.ContaGrupoVendaBancario());

            // The inner joins keep only values that share their Id with a FinanceiroValorBanco row
            // and whose Financeiro's LancamentoId appears in VendaEfetivacao; all other values
            // keep their current group.
            migrationBuilder.Sql($"UPDATE \"FinanceiroValor\" SET \"ContaGrupoId\" = '{ContaGrupoFatory.VendasBancarioId()}' WHERE \"Id\" IN " +
                $"(SELECT FV.\"Id\" FROM \"FinanceiroValor\" AS FV " +
                $"INNER JOIN \"FinanceiroValorBanco\" AS FVB On FV.\"Id\" = FVB.\"Id\" " +
                $"INNER JOIN \"Financeiro\" AS F On FV.\"FinanceiroId\" = F.\"Id\" " +
                $"INNER JOIN \"VendaEfetivacao\" AS VE On F.\"LancamentoId\" = VE.\"LancamentoId\")");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
