/*
 * An Entity Framework Core migration: applying it inserts
 * Funcao.Factory.MovimentacaoManutencaoProduto through DefinicaoAcessoMigration.InserirFuncao, and
 * rolling it back passes that same value to EliminarFuncao.
 */
#region

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#endregion

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240624142810_DefinicaoAcessoManutencaoProduto")]
    public partial class DefinicaoAcessoManutencaoProduto : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.MovimentacaoManutencaoProduto);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down passes the same Funcao value that Up inserts, so a rollback targets the entry
            // this migration added.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.MovimentacaoManutencaoProduto);
        }
    }
}
