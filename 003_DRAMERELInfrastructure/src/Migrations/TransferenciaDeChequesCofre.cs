using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220524173131_TransferenciaDeChequesCofre")]
    public partial class TransferenciaDeChequesCofre : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Moves cheques from type 1 registers that have a CaixaFechamento row to the open type 2
            // register of the same company. Open registers are untouched. If that company has no
            // open type 2 register, the join is empty and nothing changes.
            migrationBuilder.Sql($"Update \"FinanceiroValorCheque\" SET \"CaixaAberturaId\" = CH.\"CaixaAberturaId\" FROM (Select FVC.\"FinanceiroValorId\", CAC.\"Id\" AS \"CaixaAberturaId\" From \"FinanceiroValorCheque\" AS FVC Inner Join \"CaixaAbertura\" AS CA On FVC.\"CaixaAberturaId\" = CA.\"Id\" Inner Join \"CaixaFechamento\" AS CF On CA.\"Id\" = CF.\"CaixaAberturaId\" Inner Join \"CaixaAbertura\" AS CAC On CAC.\"TipoCaixa\" = 2 And CAC.\"EmpresaId\" = CA.\"EmpresaId\" Left Join \"CaixaFechamento\" AS CFC On CAC.\"Id\" = CFC.\"CaixaAberturaId\" Where CA.\"TipoCaixa\" = 1 And CFC.\"CaixaAberturaId\" Is Null) AS CH Where \"FinanceiroValorCheque\".\"FinanceiroValorId\" = CH.\"FinanceiroValorId\"", false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
