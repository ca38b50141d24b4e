/*
 * Migration that drops the TipoConta column from ContaBanco and adds four access-definition
 * function entries for bank account registration. Down re-adds the column but does not delete the
 * functions that Up inserted.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(Persistence.Contexts.DRAMERELContext))]
    [Migration("20201228174456_RemoveTipoContaCriaDefinicaoAcessoContaBanco")]
    public partial class RemoveTipoContaCriaDefinicaoAcessoContaBanco : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "TipoConta",
                table: "ContaBanco");

            // Each call gets the migration builder by ref, together with a function definition
            // taken from Funcao.Factory. CadastrosContaBancaria is inserted before its Incluir,
            // Alterar and Eliminar entries.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosContaBancaria);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosContaBancariaIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosContaBancariaAlterar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosContaBancariaEliminar);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so every existing row gets 0. The values dropped by Up
            // are not restored.
            migrationBuilder.AddColumn<int>(
                name: "TipoConta",
                table: "ContaBanco",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }
    }
}
