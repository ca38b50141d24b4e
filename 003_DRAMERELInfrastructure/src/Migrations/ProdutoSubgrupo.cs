/*
 * Adds an optional product subgroup to the schema: a nullable ProdutoSubgrupoId column on Produto,
 * a new ProdutoSubgrupo table, and an index and foreign key linking the two. Up then calls
 * InserirFuncao for four Funcao.Factory entries for subgroup registration and its include, alter
 * and eliminate actions. Down drops the foreign key, table, index and column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ProdutoSubgrupo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {

            // The column is nullable so that existing Produto rows stay valid without a subgroup;
            // it is added here before any constraint refers to it.
            migrationBuilder.AddColumn<Guid>(
                name: "ProdutoSubgrupoId",
                table: "Produto",
                type: "uuid",
                nullable: true);

            // Eliminado is a required flag, so each subgroup must store true or false.
            migrationBuilder.CreateTable(
                name: "ProdutoSubgrupo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeSubgrupo = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the key that the foreign key added below points at.
                    table.PrimaryKey("PK_ProdutoSubgrupo", x => x.Id);
                });

            // Indexes the new column so that looking up products by subgroup does not scan
            // Produto.
            migrationBuilder.CreateIndex(
                name: "IX_Produto_ProdutoSubgrupoId",
                table: "Produto",
                column: "ProdutoSubgrupoId");

            // This must run after both the column and the ProdutoSubgrupo table exist, since it
            // references ProdutoSubgrupo.Id.
            migrationBuilder.AddForeignKey(
                name: "FK_Produto_ProdutoSubgrupo_ProdutoSubgrupoId",
                table: "Produto",
                column: "ProdutoSubgrupoId",
                principalTable: "ProdutoSubgrupo",
                principalColumn: "Id");

            // Each call passes the same builder by ref with one access function.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosProdutoSubgrupo);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosProdutoSubgrupoIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosProdutoSubgrupoAlterar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosProdutoSubgrupoEliminar);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint goes first because ProdutoSubgrupo is still referenced by it, and
            // dropping that table would fail otherwise.
            migrationBuilder.DropForeignKey(
                name: "FK_Produto_ProdutoSubgrupo_ProdutoSubgrupoId",
                table: "Produto");

            migrationBuilder.DropTable(
                name: "ProdutoSubgrupo");

            // The index is dropped before the column it covers.
            migrationBuilder.DropIndex(
                name: "IX_Produto_ProdutoSubgrupoId",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "ProdutoSubgrupoId",
                table: "Produto");
        }
    }
}
