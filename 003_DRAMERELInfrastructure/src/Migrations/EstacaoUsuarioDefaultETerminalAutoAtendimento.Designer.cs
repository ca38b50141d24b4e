using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class EstacaoUsuarioDefaultETerminalAutoAtendimento : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "AutoAtendimento",
                table: "Estacao",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<Guid>(
                name: "UsuarioDefaultId",
                table: "Estacao",
                type: "uuid",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Estacao_UsuarioDefaultId",
                table: "Estacao",
                column: "UsuarioDefaultId");

            migrationBuilder.AddForeignKey(
                name: "FK_Estacao_Usuario_UsuarioDefaultId",
                table: "Estacao",
                column: "UsuarioDefaultId",
                principalTable: "Usuario",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Estacao_Usuario_UsuarioDefaultId",
                table: "Estacao");

            migrationBuilder.DropIndex(
                name: "IX_Estacao_UsuarioDefaultId",
                table: "Estacao");

            migrationBuilder.DropColumn(
                name: "AutoAtendimento",
                table: "Estacao");

            migrationBuilder.DropColumn(
                name: "UsuarioDefaultId",
                table: "Estacao");
        }
    }
}
