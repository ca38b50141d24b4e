/*
 * Adds a base-cost amount and an optional link to a new TipoCustoBase table on Produto, and
 * registers four access-definition function entries for that table through
 * DefinicaoAcessoMigration. Up adds the columns, creates the table, then adds the index and
 * foreign key that connect them, and finally inserts the functions. Down drops the foreign key
 * before the referenced table, then the index and columns, and finally removes the same four
 * functions.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class AdicionaCustoBaseTipoCustoBase : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing Produto rows are filled with the default 0.0
            // when it is added.
            migrationBuilder.AddColumn<decimal>(
                name: "CustoBase",
                table: "Produto",
                type: "numeric",
                nullable: false,
                defaultValue: 0.0m);

            // Nullable, so existing products can keep no cost type; the foreign key added below
            // accepts null here.
            migrationBuilder.AddColumn<Guid>(
                name: "TipoCustoBaseId",
                table: "Produto",
                type: "uuid",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "TipoCustoBase",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeCusto = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    ValorCusto = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only key and the target of the Produto foreign key.
                    table.PrimaryKey("PK_TipoCustoBase", x => x.Id);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Produto_TipoCustoBaseId",
                table: "Produto",
                column: "TipoCustoBaseId");

            // No onDelete is given, so the default referential action applies when a TipoCustoBase
            // row is deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_Produto_TipoCustoBase_TipoCustoBaseId",
                table: "Produto",
                column: "TipoCustoBaseId",
                principalTable: "TipoCustoBase",
                principalColumn: "Id");

            #pragma warning disable CS8602 // Dereference of a possibly null reference.
            // Each call passes the builder by ref together with one function entry from
            // Funcao.Factory: the base entry, then include, alter and delete.
            DefinicaoAcessoMigration.InserirFuncao(
                ref migrationBuilder,
                DRAMEREL.Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosTipoCustoBase);
            DefinicaoAcessoMigration.InserirFuncao(
                ref migrationBuilder,
                DRAMEREL.Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosTipoCustoBaseIncluir);
            DefinicaoAcessoMigration.InserirFuncao(
                ref migrationBuilder,
                DRAMEREL.Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosTipoCustoBaseAlterar);
            DefinicaoAcessoMigration.InserirFuncao(
                ref migrationBuilder,
                DRAMEREL.Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosTipoCustoBaseEliminar);
            #pragma warning restore CS8602 // Dereference of a possibly null reference.
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key must go first, because dropping TipoCustoBase while Produto still
            // references it would fail.
            migrationBuilder.DropForeignKey(
                name: "FK_Produto_TipoCustoBase_TipoCustoBaseId",
                table: "Produto");

            migrationBuilder.DropTable(
                name: "TipoCustoBase");

            // The index is on Produto, so it still exists after the table drop and is removed
            // separately.
            migrationBuilder.DropIndex(
                name: "IX_Produto_TipoCustoBaseId",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "CustoBase",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "TipoCustoBaseId",
                table: "Produto");

            #pragma warning disable CS8602 // Dereference of a possibly null reference.
            // Removes the same four function entries that Up inserted, in the same order.
            DefinicaoAcessoMigration.EliminarFuncao(
                ref migrationBuilder,
                DRAMEREL.Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosTipoCustoBase);
            DefinicaoAcessoMigration.EliminarFuncao(
                ref migrationBuilder,
                DRAMEREL.Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosTipoCustoBaseIncluir);
            DefinicaoAcessoMigration.EliminarFuncao(
                ref migrationBuilder,
                DRAMEREL.Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosTipoCustoBaseAlterar);
            DefinicaoAcessoMigration.EliminarFuncao(
                ref migrationBuilder,
                DRAMEREL.Domain.DefinicaoAcesso.Entities.Funcao.Factory.CadastrosTipoCustoBaseEliminar);
            #pragma warning restore CS8602 // Dereference of a possibly null reference.
        }
    }
}
