/*
 * Entity Framework Core migration that adds three consignment tables to a PostgreSQL-typed schema
 * (uuid, numeric, smallint) and removes them again. Up creates each table with its primary key and
 * foreign keys, then indexes the foreign-key columns. Condicional and CondicionalSaldo reference
 * only tables outside this migration, while CondicionalItem references Condicional. So Condicional
 * must exist before CondicionalItem is created, and it must outlive CondicionalItem when Down
 * drops the tables. Every foreign key here cascades on delete.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Condicinal : Migration
    {
        /// <summary>
        /// Creates the consignment tables: the operation (Condicional), its items and the balance
        /// of goods each customer holds per company and product.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each operation row points at exactly one Lancamento, one Cliente and one
            // Funcionario, and all three references are required. Operacao is stored as a plain
            // integer.
            migrationBuilder.CreateTable(
                name: "Condicional",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    FuncionarioId = table.Column<Guid>(type: "uuid", nullable: false),
                    Operacao = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Condicional", x => x.Id);
                    // Cascade means deleting a Cliente removes its Condicional rows, and through
                    // the key on CondicionalItem it also removes their items.
                    table.ForeignKey(
                        name: "FK_Condicional_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Condicional_Funcionario_FuncionarioId",
                        column: x => x.FuncionarioId,
                        principalTable: "Funcionario",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Condicional_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The balance table has no surrogate Id of its own. A row is identified only by the
            // customer, company and product it describes.
            migrationBuilder.CreateTable(
                name: "CondicionalSaldo",
                columns: table => new
                {
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key allows at most one balance row per customer, product and
                    // company. A customer holding product P at companies 1 and 2 gets two rows,
                    // and inserting a second row for the same triple fails.
                    table.PrimaryKey("PK_CondicionalSaldo", x => new { x.ClienteId, x.ProdutoId, x.EmpresaId });
                    table.ForeignKey(
                        name: "FK_CondicionalSaldo_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CondicionalSaldo_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CondicionalSaldo_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table is created after Condicional because its foreign key to Condicional needs
            // the principal table to exist already.
            migrationBuilder.CreateTable(
                name: "CondicionalItem",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CondicionalId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CondicionalItem", x => x.Id);
                    // Deleting an operation deletes all of its items with it.
                    table.ForeignKey(
                        name: "FK_CondicionalItem_Condicional_CondicionalId",
                        column: x => x.CondicionalId,
                        principalTable: "Condicional",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CondicionalItem_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each single-column foreign key gets its own index, so lookups and cascade deletes
            // from the principal tables can find dependent rows.
            migrationBuilder.CreateIndex(
                name: "IX_Condicional_ClienteId",
                table: "Condicional",
                column: "ClienteId");

            migrationBuilder.CreateIndex(
                name: "IX_Condicional_FuncionarioId",
                table: "Condicional",
                column: "FuncionarioId");

            migrationBuilder.CreateIndex(
                name: "IX_Condicional_LancamentoId",
                table: "Condicional",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_CondicionalItem_CondicionalId",
                table: "CondicionalItem",
                column: "CondicionalId");

            migrationBuilder.CreateIndex(
                name: "IX_CondicionalItem_ProdutoId",
                table: "CondicionalItem",
                column: "ProdutoId");

            // No separate index is created for CondicionalSaldo.ClienteId. It is the leading
            // column of the composite primary key, whose index already serves lookups by customer.
            migrationBuilder.CreateIndex(
                name: "IX_CondicionalSaldo_EmpresaId",
                table: "CondicionalSaldo",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_CondicionalSaldo_ProdutoId",
                table: "CondicionalSaldo",
                column: "ProdutoId");
        }

        /// <summary>
        /// Drops the items before the operations they belong to.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // CondicionalItem goes first because its foreign key to Condicional would block
            // dropping that table.
            migrationBuilder.DropTable(
                name: "CondicionalItem");

            // The balance table references only tables outside this migration, so its place in the
            // drop order does not matter.
            migrationBuilder.DropTable(
                name: "CondicionalSaldo");

            // Condicional goes last. Dropping each table also removes the indexes created on it in
            // Up, so Down needs no separate DropIndex calls.
            migrationBuilder.DropTable(
                name: "Condicional");
        }
    }
}
