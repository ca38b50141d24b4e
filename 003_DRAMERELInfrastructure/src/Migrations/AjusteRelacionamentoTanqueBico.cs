/*
 * Moves the link of each Bico row from its Bomba to a Tanque in an EF Core migration. Up adds a
 * nullable TanqueId to Bico with an index and a restricting key, copies each Bico's tank from its
 * pump, then clears BombaId and deletes every Bomba row. Down reverses only the schema changes.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200307161231_AjusteRelacionamentoTanqueBico")]
    public partial class AjusteRelacionamentoTanqueBico : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Drop the key first so the BombaId column can be altered, then add it again below.
            migrationBuilder.DropForeignKey(
                name: "FK_Bico_Bomba_BombaId",
                table: "Bico");

            // Allow null so the later UPDATE can clear BombaId on every row.
            migrationBuilder.AlterColumn<Guid>(
                name: "BombaId",
                table: "Bico",
                nullable: true,
                oldClrType: typeof(Guid),
                oldType: "uuid");

            // Colocar a propriedade TanqueId em Bico, para ter em bico qual o tanque de origem dos produtos
            migrationBuilder.AddColumn<Guid>(
                name: "TanqueId",
                table: "Bico",
                nullable: true,
                defaultValue: null);

            migrationBuilder.CreateIndex(
                name: "IX_Bico_TanqueId",
                table: "Bico",
                column: "TanqueId");

            // With Restrict, a Bomba row still referenced by a Bico cannot be deleted, so the
            // final DELETE works only because BombaId is set to null just before it.
            migrationBuilder.AddForeignKey(
                name: "FK_Bico_Bomba_BombaId",
                table: "Bico",
                column: "BombaId",
                principalTable: "Bomba",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // Restrict means a Tanque referenced by any Bico cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_Bico_Tanque_TanqueId",
                table: "Bico",
                column: "TanqueId",
                principalTable: "Tanque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // Atualizar a propriedade TanqueId de Bico, tendo com base o código da bomba e a propriedade TanqueId de Bomba
            migrationBuilder.Sql(@"UPDATE ""Bico"" SET ""TanqueId"" = B.""TanqueId"" FROM ""Bomba"" AS B Where ""Bico"".""BombaId"" = B.""Id""");

            // Limpar a coluna BombaId de Bico, de forma a manter somente o próximo relacionamento
            migrationBuilder.Sql(@"UPDATE ""Bico"" SET ""BombaId"" = null");

            // Remover as bombas da tabela Bomba
            migrationBuilder.Sql(@"DELETE FROM ""Bomba""");
        }

        /// <summary>
        /// Undo the schema in reverse order: drop the keys and the index before dropping the
        /// TanqueId column they depend on.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Bico_Bomba_BombaId",
                table: "Bico");

            migrationBuilder.DropForeignKey(
                name: "FK_Bico_Tanque_TanqueId",
                table: "Bico");

            migrationBuilder.DropIndex(
                name: "IX_Bico_TanqueId",
                table: "Bico");

            migrationBuilder.DropColumn(
                name: "TanqueId",
                table: "Bico");

            // Make BombaId required again, back to a non-null uuid.
            migrationBuilder.AlterColumn<Guid>(
                name: "BombaId",
                table: "Bico",
                type: "uuid",
                nullable: false,
                oldClrType: typeof(Guid),
                oldNullable: true);

            // Put back the cascading key, so deleting a Bomba also deletes its Bico rows.
            migrationBuilder.AddForeignKey(
                name: "FK_Bico_Bomba_BombaId",
                table: "Bico",
                column: "BombaId",
                principalTable: "Bomba",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
