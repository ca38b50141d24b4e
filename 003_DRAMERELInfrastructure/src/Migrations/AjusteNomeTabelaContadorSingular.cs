/*
 * Renames the Contadores table to the singular Contador, along with its primary key, its index and
 * the two foreign keys that touch it, while keeping the same columns and cascade rules.
 * Constraints whose names include the table name are dropped before the rename and recreated under
 * the new name afterwards. Down undoes these steps in mirror order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200305174045_AjusteNomeTabelaContadorSingular")]
    public partial class AjusteNomeTabelaContadorSingular : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key from ContadorEmpresa depends on PK_Contadores, so it has to go
            // before that primary key can be dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_ContadorEmpresa_Contadores_ContadorId",
                table: "ContadorEmpresa");

            // Dropped only so it can be recreated under a name that carries the new table name.
            migrationBuilder.DropForeignKey(
                name: "FK_Contadores_Pessoa_PessoaId",
                table: "Contadores");

            migrationBuilder.DropPrimaryKey(
                name: "PK_Contadores",
                table: "Contadores");

            // Existing rows are kept; only the table's name changes.
            migrationBuilder.RenameTable(
                name: "Contadores",
                newName: "Contador");

            // Refers to the table as Contador because the rename above has already run; the index
            // is renamed, not rebuilt.
            migrationBuilder.RenameIndex(
                name: "IX_Contadores_PessoaId",
                table: "Contador",
                newName: "IX_Contador_PessoaId");

            // Restored on the same Id column before the ContadorEmpresa foreign key below, which
            // references it.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Contador",
                table: "Contador",
                column: "Id");

            // Deleting a Pessoa also deletes its Contador rows.
            migrationBuilder.AddForeignKey(
                name: "FK_Contador_Pessoa_PessoaId",
                table: "Contador",
                column: "PessoaId",
                principalTable: "Pessoa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Deleting a Contador cascades to its ContadorEmpresa rows.
            migrationBuilder.AddForeignKey(
                name: "FK_ContadorEmpresa_Contador_ContadorId",
                table: "ContadorEmpresa",
                column: "ContadorId",
                principalTable: "Contador",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Reverses Up: drops both foreign keys and the key, restores the plural name, then
        /// recreates the constraints under their plural names.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Contador_Pessoa_PessoaId",
                table: "Contador");

            migrationBuilder.DropForeignKey(
                name: "FK_ContadorEmpresa_Contador_ContadorId",
                table: "ContadorEmpresa");

            migrationBuilder.DropPrimaryKey(
                name: "PK_Contador",
                table: "Contador");

            migrationBuilder.RenameTable(
                name: "Contador",
                newName: "Contadores");

            migrationBuilder.RenameIndex(
                name: "IX_Contador_PessoaId",
                table: "Contadores",
                newName: "IX_Contadores_PessoaId");

            // Must exist before the ContadorEmpresa foreign key that references it is recreated.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Contadores",
                table: "Contadores",
                column: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ContadorEmpresa_Contadores_ContadorId",
                table: "ContadorEmpresa",
                column: "ContadorId",
                principalTable: "Contadores",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_Contadores_Pessoa_PessoaId",
                table: "Contadores",
                column: "PessoaId",
                principalTable: "Pessoa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
