using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230614234909_ConfiguracaoCaixaEstacao")]
    public partial class ConfiguracaoCaixaEstacao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A station now works on a register (Caixa), which carries the company; the station's
            // own company becomes optional.
            migrationBuilder.DropForeignKey(
                name: "FK_Estacao_Empresa_EmpresaId",
                table: "Estacao");

            migrationBuilder.AlterColumn<byte>(
                name: "EmpresaId",
                table: "Estacao",
                type: "smallint",
                nullable: true,
                oldClrType: typeof(byte),
                oldType: "smallint");

            migrationBuilder.AddColumn<Guid>(
                name: "CaixaId",
                table: "Estacao",
                type: "uuid",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Estacao_CaixaId",
                table: "Estacao",
                column: "CaixaId");

            migrationBuilder.AddForeignKey(
                name: "FK_Estacao_Caixa_CaixaId",
                table: "Estacao",
                column: "CaixaId",
                principalTable: "Caixa",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_Estacao_Empresa_EmpresaId",
                table: "Estacao",
                column: "EmpresaId",
                principalTable: "Empresa",
                principalColumn: "Id");

            // Existing stations are put on their company's ordinary register.
            migrationBuilder.Sql("UPDATE \"Estacao\" SET \"CaixaId\" = C.\"Id\" FROM \"Caixa\" AS C WHERE C.\"EmpresaId\" = \"Estacao\".\"EmpresaId\" AND NOT C.\"Principal\"");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Estacao_Caixa_CaixaId",
                table: "Estacao");

            migrationBuilder.DropForeignKey(
                name: "FK_Estacao_Empresa_EmpresaId",
                table: "Estacao");

            migrationBuilder.DropIndex(
                name: "IX_Estacao_CaixaId",
                table: "Estacao");

            migrationBuilder.DropColumn(
                name: "CaixaId",
                table: "Estacao");

            migrationBuilder.AlterColumn<byte>(
                name: "EmpresaId",
                table: "Estacao",
                type: "smallint",
                nullable: false,
                defaultValue: (byte)0,
                oldClrType: typeof(byte),
                oldType: "smallint",
                oldNullable: true);

            migrationBuilder.AddForeignKey(
                name: "FK_Estacao_Empresa_EmpresaId",
                table: "Estacao",
                column: "EmpresaId",
                principalTable: "Empresa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
