/*
 * Makes each Contadores row belong to exactly one Pessoa, and Down restores the earlier optional,
 * many-to-one link. Up and Down run the same sequence: remove the foreign key and index, change
 * the PessoaId column, then recreate both, so the column and index change while no constraint uses
 * them.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200305173932_RelacionamentoContadorPessoa")]
    public partial class RelacionamentoContadorPessoa : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Contadores_Pessoa_PessoaId",
                table: "Contadores");

            migrationBuilder.DropIndex(
                name: "IX_Contadores_PessoaId",
                table: "Contadores");

            // PessoaId becomes NOT NULL, so every existing Contadores row must already hold a
            // PessoaId, or this step fails.
            migrationBuilder.AlterColumn<Guid>(
                name: "PessoaId",
                table: "Contadores",
                nullable: false,
                oldClrType: typeof(Guid),
                oldType: "uuid",
                oldNullable: true);

            // The recreated index is unique, so two Contadores rows sharing one PessoaId would
            // make this step fail; afterwards each Pessoa has at most one Contadores row.
            migrationBuilder.CreateIndex(
                name: "IX_Contadores_PessoaId",
                table: "Contadores",
                column: "PessoaId",
                unique: true);

            // With Cascade, deleting a Pessoa also deletes its Contadores row.
            migrationBuilder.AddForeignKey(
                name: "FK_Contadores_Pessoa_PessoaId",
                table: "Contadores",
                column: "PessoaId",
                principalTable: "Pessoa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Contadores_Pessoa_PessoaId",
                table: "Contadores");

            migrationBuilder.DropIndex(
                name: "IX_Contadores_PessoaId",
                table: "Contadores");

            // The column allows null again, so a Contadores row may have no Pessoa.
            migrationBuilder.AlterColumn<Guid>(
                name: "PessoaId",
                table: "Contadores",
                type: "uuid",
                nullable: true,
                oldClrType: typeof(Guid));

            // No unique flag is given, so several rows may again share a PessoaId.
            migrationBuilder.CreateIndex(
                name: "IX_Contadores_PessoaId",
                table: "Contadores",
                column: "PessoaId");

            // With Restrict, a Pessoa that still has Contadores rows cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_Contadores_Pessoa_PessoaId",
                table: "Contadores",
                column: "PessoaId",
                principalTable: "Pessoa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
