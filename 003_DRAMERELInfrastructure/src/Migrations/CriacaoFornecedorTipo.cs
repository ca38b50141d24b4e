/*
 * EF Core migration that gives suppliers an optional type. Up adds a nullable FornecedorTipoId
 * column to Fornecedor and creates the FornecedorTipo table. It then indexes the new column and
 * links it to the new table with a foreign key. Last, it registers four access functions through
 * DefinicaoAcessoMigration. Down drops the foreign key, table, index and column.
 */
using System;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class CriacaoFornecedorTipo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing Fornecedor rows stay valid without a type; null means no type
            // assigned.
            migrationBuilder.AddColumn<Guid>(
                name: "FornecedorTipoId",
                table: "Fornecedor",
                type: "uuid",
                nullable: true);

            // NomeTipo is required and limited to 150 characters; Eliminado marks a type as deleted
            // while the row remains.
            migrationBuilder.CreateTable(
                name: "FornecedorTipo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeTipo = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FornecedorTipo", x => x.Id);
                });

            // Indexes the referencing column so joins and filters by supplier type need no full
            // scan of Fornecedor.
            migrationBuilder.CreateIndex(
                name: "IX_Fornecedor_FornecedorTipoId",
                table: "Fornecedor",
                column: "FornecedorTipoId");

            // This runs after CreateTable because the principal table must exist first. With
            // NoAction, deleting a type still used by a supplier is refused instead of cascading
            // or nulling.
            migrationBuilder.AddForeignKey(
                name: "FK_Fornecedor_FornecedorTipo_FornecedorTipoId",
                table: "Fornecedor",
                column: "FornecedorTipoId",
                principalTable: "FornecedorTipo",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            // Each of the four calls hands one Funcao.Factory value to the same builder, passed by
            // ref.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosFornecedorTipo);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosFornecedorTipoIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosFornecedorTipoAlterar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosFornecedorTipoEliminar);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint is removed first, because FornecedorTipo cannot be dropped while a
            // foreign key still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_Fornecedor_FornecedorTipo_FornecedorTipoId",
                table: "Fornecedor");

            migrationBuilder.DropTable(
                name: "FornecedorTipo");

            migrationBuilder.DropIndex(
                name: "IX_Fornecedor_FornecedorTipoId",
                table: "Fornecedor");

            // Dropping the column discards every supplier's type assignment.
            migrationBuilder.DropColumn(
                name: "FornecedorTipoId",
                table: "Fornecedor");
        }
    }
}
