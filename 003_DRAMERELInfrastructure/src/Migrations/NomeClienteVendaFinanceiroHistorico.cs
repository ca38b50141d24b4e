/*
 * Applies data-only changes in an EF Core migration: it rewrites the Historico text of sale-linked
 * financial entries and sets AliquotaEstadual for matching NCM rows.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220707171340_NomeClienteVendaFinanceiroHistorico")]
    public partial class NomeClienteVendaFinanceiroHistorico : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {

            // Entries reach a client name through Financeiro to VendaEfetivacao to Venda to
            // Cliente to Pessoa, all by inner joins, so entries without a full chain keep their
            // Historico. A name "X" yields "X - VENDA".
            migrationBuilder.Sql("UPDATE \"Financeiro\" SET \"Historico\" = C.\"Nome\" || ' - VENDA' FROM (Select F.\"Id\", P.\"Nome\" FROM \"Financeiro\" AS F Inner Join \"VendaEfetivacao\" AS VE On F.\"LancamentoId\" = VE.\"LancamentoId\" Inner Join \"Venda\" AS V On VE.\"VendaId\" = V.\"Id\" Inner Join \"Cliente\" AS C On V.\"ClienteId\" = C.\"Id\" Inner Join \"Pessoa\" AS P On C.\"PessoaId\" = P.\"Id\" Where V.\"ClienteId\" <> '00000000-0000-0000-0000-000000000000') AS C Where \"Financeiro\".\"Id\" = C.\"Id\"");

            // With the trailing %, any NCM beginning with these digits matches.
            migrationBuilder.Sql("UPDATE \"IBPTaxNcm\" SET \"AliquotaEstadual\" = 18 Where \"NCM\" Like '27101259%'");

        }

        /// <summary>
        /// Down is empty, so rolling back does not restore the previous values.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
