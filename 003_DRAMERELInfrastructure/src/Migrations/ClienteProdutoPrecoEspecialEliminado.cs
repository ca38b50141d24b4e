using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210209155225_ClienteProdutoPrecoEspecialEliminado")]
    public partial class ClienteProdutoPrecoEspecialEliminado : Migration
    {
        /// <summary>
        /// Retires ClienteProdutoPrecoEspecial: the special prices move to ClientePrecoEspecial, the
        /// table the mapping reads. Customers and suppliers get their soft-delete flag; existing rows
        /// start as not deleted.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The client's special price per product moves to ClientePrecoEspecial, with one sale price
            // (the cash price of the old table) in place of the cash and term prices.
            migrationBuilder.CreateTable(
                name: "ClientePrecoEspecial",
                columns: table => new
                {
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    PrecoVenda = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClientePrecoEspecial", x => new { x.ClienteId, x.ProdutoId });
                    table.ForeignKey(
                        name: "FK_ClientePrecoEspecial_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ClientePrecoEspecial_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_ClientePrecoEspecial_ProdutoId",
                table: "ClientePrecoEspecial",
                column: "ProdutoId");

            migrationBuilder.Sql(@"INSERT INTO ""ClientePrecoEspecial"" (""ClienteId"", ""ProdutoId"", ""PrecoVenda"") SELECT ""ClienteId"", ""ProdutoId"", ""PrecoVista"" FROM ""ClienteProdutoPrecoEspecial""");

            migrationBuilder.DropTable(
                name: "ClienteProdutoPrecoEspecial");

            migrationBuilder.AddColumn<bool>(
                name: "Eliminado",
                table: "Cliente",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Eliminado",
                table: "Fornecedor",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Eliminado",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "Eliminado",
                table: "Fornecedor");

            migrationBuilder.CreateTable(
                name: "ClienteProdutoPrecoEspecial",
                columns: table => new
                {
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    PrecoVista = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoPrazo = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClienteProdutoPrecoEspecial", x => new { x.ClienteId, x.ProdutoId });
                    table.ForeignKey(
                        name: "FK_ClienteProdutoPrecoEspecial_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ClienteProdutoPrecoEspecial_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_ClienteProdutoPrecoEspecial_ProdutoId",
                table: "ClienteProdutoPrecoEspecial",
                column: "ProdutoId");

            migrationBuilder.Sql(@"INSERT INTO ""ClienteProdutoPrecoEspecial"" (""ClienteId"", ""ProdutoId"", ""PrecoVista"", ""PrecoPrazo"") SELECT ""ClienteId"", ""ProdutoId"", ""PrecoVenda"", ""PrecoVenda"" FROM ""ClientePrecoEspecial""");

            migrationBuilder.DropTable(
                name: "ClientePrecoEspecial");
        }
    }
}
