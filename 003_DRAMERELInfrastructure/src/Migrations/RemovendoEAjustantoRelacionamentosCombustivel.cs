/*
 * Moves the Bomba table's foreign key from Tanque to Empresa and makes Bico's link to Tanque
 * required with cascading delete. Up first drops the constraints and index that depend on the
 * columns it changes, then alters the columns, and finally recreates the index and foreign keys.
 * Down undoes each step in the same drop-then-rebuild order, restoring the earlier schema.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class RemovendoEAjustantoRelacionamentosCombustivel : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropped so that Bico.TanqueId can be altered below; it is recreated at the end of Up
            // with a different delete rule.
            migrationBuilder.DropForeignKey(
                name: "FK_Bico_Tanque_TanqueId",
                table: "Bico");

            migrationBuilder.DropForeignKey(
                name: "FK_Bomba_Tanque_TanqueId",
                table: "Bomba");

            // The index on TanqueId has to be removed before the column it covers can be dropped.
            migrationBuilder.DropIndex(
                name: "IX_Bomba_TanqueId",
                table: "Bomba");

            migrationBuilder.DropColumn(
                name: "TanqueId",
                table: "Bomba");

            // Rows already in Bomba receive the default value, which has to match an Empresa Id
            // before the foreign key added later in Up can be created.
            migrationBuilder.AddColumn<byte>(
                name: "EmpresaId",
                table: "Bomba",
                nullable: false,
                defaultValue: (byte)0);

            // Changing to NOT NULL requires that no Bico row still has a null TanqueId when this
            // runs.
            migrationBuilder.AlterColumn<Guid>(
                name: "TanqueId",
                table: "Bico",
                nullable: false,
                oldClrType: typeof(Guid),
                oldType: "uuid",
                oldNullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Bomba_EmpresaId",
                table: "Bomba",
                column: "EmpresaId");

            // With Cascade, deleting a Tanque now also deletes its Bico rows; Down puts back
            // Restrict.
            migrationBuilder.AddForeignKey(
                name: "FK_Bico_Tanque_TanqueId",
                table: "Bico",
                column: "TanqueId",
                principalTable: "Tanque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Deleting an Empresa deletes the Bomba rows that reference it.
            migrationBuilder.AddForeignKey(
                name: "FK_Bomba_Empresa_EmpresaId",
                table: "Bomba",
                column: "EmpresaId",
                principalTable: "Empresa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Bico_Tanque_TanqueId",
                table: "Bico");

            migrationBuilder.DropForeignKey(
                name: "FK_Bomba_Empresa_EmpresaId",
                table: "Bomba");

            migrationBuilder.DropIndex(
                name: "IX_Bomba_EmpresaId",
                table: "Bomba");

            migrationBuilder.DropColumn(
                name: "EmpresaId",
                table: "Bomba");

            // Existing Bomba rows get the default Guid before IX_Bomba_TanqueId and its foreign
            // key are recreated.
            migrationBuilder.AddColumn<Guid>(
                name: "TanqueId",
                table: "Bomba",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.AlterColumn<Guid>(
                name: "TanqueId",
                table: "Bico",
                type: "uuid",
                nullable: true,
                oldClrType: typeof(Guid),
                oldNullable: false);

            migrationBuilder.CreateIndex(
                name: "IX_Bomba_TanqueId",
                table: "Bomba",
                column: "TanqueId");

            // Restores the earlier Restrict rule, which blocks deleting a Tanque that still has
            // Bico rows.
            migrationBuilder.AddForeignKey(
                name: "FK_Bico_Tanque_TanqueId",
                table: "Bico",
                column: "TanqueId",
                principalTable: "Tanque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_Bomba_Tanque_TanqueId",
                table: "Bomba",
                column: "TanqueId",
                principalTable: "Tanque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
