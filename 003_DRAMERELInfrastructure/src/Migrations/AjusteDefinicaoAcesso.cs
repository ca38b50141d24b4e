/*
 * Migration that changes the stored access-definition functions through the
 * DefinicaoAcessoMigration helpers, with each function given by a Funcao.Factory entry. Up alters
 * four functions and then inserts seven new ones. Down removes those same seven and makes no call
 * to undo the four alterations. Each helper receives the migration builder by ref, so every call
 * adds its operations to this migration.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AjusteDefinicaoAcesso : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // These four entries are altered rather than inserted. Down only deletes, so it has no
            // counterpart for them.
            DefinicaoAcessoMigration.AlterarFuncao(ref migrationBuilder, Funcao.Factory.RelatorioVendas);
            DefinicaoAcessoMigration.AlterarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosTipoCustoBaseIncluir);
            DefinicaoAcessoMigration.AlterarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosTipoCustoBaseAlterar);
            DefinicaoAcessoMigration.AlterarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosTipoCustoBaseEliminar);
            // These are the seven new functions, and each one is listed again in Down. Adding a
            // function here needs a matching EliminarFuncao call there so that rolling back
            // removes it.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.RelatorioAnaliseCliente);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosStatusOS);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosStatusOSIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosStatusOSAlterar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosStatusOSEliminar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ControleOS);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoBalanca);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Deletes exactly the seven functions that Up inserts, in the same order they were
            // added.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.RelatorioAnaliseCliente);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosStatusOS);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosStatusOSIncluir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosStatusOSAlterar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosStatusOSEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ControleOS);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoBalanca);
        }
    }
}
