/*
 * EF Core migration that registers the access-control function for the most and least sold
 * products report through a shared helper; rolling back removes nothing.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class DefinicaoAcessoRelatorioMaisMenosVendidos : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The builder is passed by reference to the helper.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.RelatorioProdutosMaisMenosVendidos);
        }

        /// <summary>
        /// Left empty, so reverting this migration keeps the inserted function.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
