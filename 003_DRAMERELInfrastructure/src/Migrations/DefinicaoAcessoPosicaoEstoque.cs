/*
 * Entity Framework Core migration whose upgrade step hands two Funcao.Factory entries to
 * DefinicaoAcessoMigration helpers: first AlterarFuncao, then InserirFuncao.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class DefinicaoAcessoPosicaoEstoque : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The builder is passed by ref, so the helper may replace the instance that the
            // following call then receives.
            DefinicaoAcessoMigration.AlterarFuncao(ref migrationBuilder, Funcao.Factory.ProducaoReceita);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.RelatorioPosicaoEstoque);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
