/*
 * An Entity Framework Core migration that adds four access-definition functions for the price
 * table: the base entry plus include, alter and eliminate. Up hands each one to
 * DefinicaoAcessoMigration.InserirFuncao, and Down hands the same four to
 * DefinicaoAcessoMigration.EliminarFuncao.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class DefinicaoAcessoTabelaPreco : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Array order sets the insertion order, with the base function first and its three
            // operations after it.
            Funcao[] funcoes =
            [
                Funcao.Factory.CadastrosTabelaPreco,
                Funcao.Factory.CadastrosTabelaPrecoIncluir,
                Funcao.Factory.CadastrosTabelaPrecoAlterar,
                Funcao.Factory.CadastrosTabelaPrecoEliminar
            ];

            foreach (var funcao in funcoes)
            {
                DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, funcao);
            }
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This list repeats Up's four functions in the same order, so any function added to or
            // removed from Up must be changed here as well.
            Funcao[] funcoes =
            [
                Funcao.Factory.CadastrosTabelaPreco,
                Funcao.Factory.CadastrosTabelaPrecoIncluir,
                Funcao.Factory.CadastrosTabelaPrecoAlterar,
                Funcao.Factory.CadastrosTabelaPrecoEliminar
            ];

            foreach (var funcao in funcoes)
            {
                DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, funcao);
            }
        }
    }
}
