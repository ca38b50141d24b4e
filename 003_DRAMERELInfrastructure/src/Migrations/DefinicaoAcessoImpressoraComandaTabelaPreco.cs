/*
 * Entity Framework Core migration whose Up passes two Funcao.Factory values, RelatorioTabelaPreco
 * and ManutencaoImpressoaComanda, to DefinicaoAcessoMigration.InserirFuncao, and whose Down passes
 * the same two values to EliminarFuncao, so rolling back targets exactly what applying inserted.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class DefinicaoAcessoImpressoraComandaTabelaPreco : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both helper calls take this migration's builder by ref, so whatever they add goes
            // into this one migration.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.RelatorioTabelaPreco);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoImpressoaComanda);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.RelatorioTabelaPreco);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoImpressoaComanda);
        }
    }
}
