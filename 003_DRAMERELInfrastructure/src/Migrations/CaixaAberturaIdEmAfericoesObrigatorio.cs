/*
 * Makes Afericao.CaixaAberturaId a required PostgreSQL uuid column and re-adds its foreign key to
 * CaixaAbertura with cascade delete, while Down makes it nullable again with a restricting key.
 * Each direction drops the key, alters the column, then recreates the key in that order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210217160655_CaixaAberturaIdEmAfericoesObrigatorio")]
    public partial class CaixaAberturaIdEmAfericoesObrigatorio : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key is dropped first so the column can be altered and the key recreated with a
            // different delete rule.
            migrationBuilder.DropForeignKey(
                name: "FK_Afericao_CaixaAbertura_CaixaAberturaId",
                table: "Afericao");

            // Setting NOT NULL fails if any existing Afericao row still has a null
            // CaixaAberturaId.
            migrationBuilder.AlterColumn<Guid>(
                name: "CaixaAberturaId",
                table: "Afericao",
                nullable: false,
                oldClrType: typeof(Guid),
                oldType: "uuid",
                oldNullable: true);

            // With Cascade, deleting a CaixaAbertura row also deletes every Afericao row
            // referencing it.
            migrationBuilder.AddForeignKey(
                name: "FK_Afericao_CaixaAbertura_CaixaAberturaId",
                table: "Afericao",
                column: "CaixaAberturaId",
                principalTable: "CaixaAbertura",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Afericao_CaixaAbertura_CaixaAberturaId",
                table: "Afericao");

            // Only nullability changes, so existing values stay as they are.
            migrationBuilder.AlterColumn<Guid>(
                name: "CaixaAberturaId",
                table: "Afericao",
                type: "uuid",
                nullable: true,
                oldClrType: typeof(Guid));

            // Restrict blocks deleting a CaixaAbertura row while Afericao rows still reference it.
            migrationBuilder.AddForeignKey(
                name: "FK_Afericao_CaixaAbertura_CaixaAberturaId",
                table: "Afericao",
                column: "CaixaAberturaId",
                principalTable: "CaixaAbertura",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
