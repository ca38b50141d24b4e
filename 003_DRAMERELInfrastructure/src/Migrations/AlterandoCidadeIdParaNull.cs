using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200110142408_AlterandoCidadeIdParaNull")]
    public partial class AlterandoCidadeIdParaNull : Migration
    {
        /// <summary>
        /// A person's city and a product's supplier become optional; the fiscal document's link to its
        /// order moves to the order (FiscalPedido.FiscalId1, one order per document).
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Fiscal_FiscalPedido_DocumentoFiscalPedidoId",
                table: "Fiscal");

            migrationBuilder.DropIndex(
                name: "IX_Fiscal_DocumentoFiscalPedidoId",
                table: "Fiscal");

            migrationBuilder.DropColumn(
                name: "DocumentoFiscalPedidoId",
                table: "Fiscal");

            migrationBuilder.AlterColumn<Guid>(
                name: "FornecedorId",
                table: "Produto",
                type: "uuid",
                nullable: true,
                oldClrType: typeof(Guid),
                oldType: "uuid");

            migrationBuilder.AlterColumn<Guid>(
                name: "CidadeId",
                table: "Pessoa",
                type: "uuid",
                nullable: true,
                oldClrType: typeof(Guid),
                oldType: "uuid");

            migrationBuilder.AddColumn<Guid>(
                name: "FiscalId1",
                table: "FiscalPedido",
                type: "uuid",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_FiscalPedido_FiscalId1",
                table: "FiscalPedido",
                column: "FiscalId1",
                unique: true);

            migrationBuilder.AddForeignKey(
                name: "FK_FiscalPedido_Fiscal_FiscalId1",
                table: "FiscalPedido",
                column: "FiscalId1",
                principalTable: "Fiscal",
                principalColumn: "Id");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_FiscalPedido_Fiscal_FiscalId1",
                table: "FiscalPedido");

            migrationBuilder.DropIndex(
                name: "IX_FiscalPedido_FiscalId1",
                table: "FiscalPedido");

            migrationBuilder.DropColumn(
                name: "FiscalId1",
                table: "FiscalPedido");

            migrationBuilder.AlterColumn<Guid>(
                name: "FornecedorId",
                table: "Produto",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"),
                oldClrType: typeof(Guid),
                oldType: "uuid",
                oldNullable: true);

            migrationBuilder.AlterColumn<Guid>(
                name: "CidadeId",
                table: "Pessoa",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"),
                oldClrType: typeof(Guid),
                oldType: "uuid",
                oldNullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "DocumentoFiscalPedidoId",
                table: "Fiscal",
                type: "uuid",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Fiscal_DocumentoFiscalPedidoId",
                table: "Fiscal",
                column: "DocumentoFiscalPedidoId");

            migrationBuilder.AddForeignKey(
                name: "FK_Fiscal_FiscalPedido_DocumentoFiscalPedidoId",
                table: "Fiscal",
                column: "DocumentoFiscalPedidoId",
                principalTable: "FiscalPedido",
                principalColumn: "Id");
        }
    }
}
