/*
 * Entity Framework Core migration that changes the set of access-definition functions by passing
 * Factory-provided Funcao values to DefinicaoAcessoMigration helpers, which receive the builder by
 * ref. Up inserts, removes and alters one function each.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class UnificacaoDefinicaoAcessoGerarNFe : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.VendaAplicarDesconto);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CANCELADAContaClientePendenteEmitirNotaFiscal);
            DefinicaoAcessoMigration.AlterarFuncao(ref migrationBuilder, Funcao.Factory.ContaClienteGerarNotaEletronica);
        }

        /// <summary>
        /// Down undoes Up's first two steps in reverse order: it removes the inserted function,
        /// then reinserts the removed one. It has no step for the altered function.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.VendaAplicarDesconto);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CANCELADAContaClientePendenteEmitirNotaFiscal);
        }
    }
}
