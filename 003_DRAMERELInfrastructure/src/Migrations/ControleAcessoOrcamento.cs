/*
 * Adds the budget (Orcamento) access function and grants it to each access group that already
 * holds the sales (Vendas) function, so existing sales users gain budget access.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ControleAcessoOrcamento : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.Orcamento);

            // The inner join yields one row per Vendas link, so a group with Vendas gains an
            // Orcamento link and a group without Vendas gains none.
            migrationBuilder.Sql(sql: $"Insert Into \"GrupoAcessoFuncao\" (\"GrupoAcessoId\", \"FuncaoId\") " +
                $"Select GA.\"Id\" As \"GrupoAcessoId\", '{Funcao.Factory.Orcamento.Id}' AS \"FuncaoId\" " +
                $"From \"GrupoAcesso\" AS GA " +
                $"Inner Join \"GrupoAcessoFuncao\" AS GAF On GA.\"Id\" = GAF.\"GrupoAcessoId\" " +
                $"And GAF.\"FuncaoId\" = '{Funcao.Factory.Vendas.Id}'");
        }

        /// <summary>
        /// Down is empty, so rolling back leaves the function and its group links in place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
