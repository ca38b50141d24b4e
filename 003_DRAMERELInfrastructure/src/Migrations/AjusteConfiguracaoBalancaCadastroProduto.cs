/*
 * An Entity Framework Core migration whose Up adds three non-null integer columns to Produto:
 * BalancaCodigoProduto, BalancaDiasVencimento and BalancaIntegracao. Up first creates the
 * ProdutoGrupo.ProdutoDeBalanca flag and the ProdutoBalanca table, then drops both before adding
 * the columns. Down drops the three columns and likewise creates, then drops, the flag and the
 * table.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to DRAMERELContext, and EF Core orders
    /// migrations by the id string given in the Migration attribute.
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210719234450_AjusteConfiguracaoBalancaCadastroProduto")]
    public class AjusteConfiguracaoBalancaCadastroProduto : Migration
    {
        /// <summary>
        /// Up runs its steps in order, and only the last three leave anything in the schema.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The scale data this migration replaces: a ProdutoBalanca row per product and the
            // ProdutoGrupo.ProdutoDeBalanca flag, as its Down restores them. No earlier migration here
            // creates them, so they are made first and the steps below drop them.
            migrationBuilder.AddColumn<bool>(
                name: "ProdutoDeBalanca",
                table: "ProdutoGrupo",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // With ProdutoId as the primary key, each product has at most one ProdutoBalanca row,
            // and Integracao is 1 when an insert omits it.
            migrationBuilder.CreateTable(
                name: "ProdutoBalanca",
                columns: table => new
                {
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    CodigoProduto = table.Column<int>(type: "integer", nullable: false),
                    Integracao = table.Column<int>(type: "integer", nullable: false, defaultValue: 1)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoBalanca", x => x.ProdutoId);
                    // Because of the cascade, deleting a Produto row also deletes its
                    // ProdutoBalanca row.
                    table.ForeignKey(
                        name: "FK_ProdutoBalanca_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This drop removes the table created a few steps earlier, together with any rows it
            // holds.
            migrationBuilder.DropTable(
                name: "ProdutoBalanca");

            // The flag is dropped within the same Up that added it, so ProdutoGrupo has no
            // ProdutoDeBalanca column after Up.
            migrationBuilder.DropColumn(
                name: "ProdutoDeBalanca",
                table: "ProdutoGrupo");

            // Because the column is non-null with default 0, rows already in Produto get 0. With
            // no type given, the provider's default integer mapping is used.
            migrationBuilder.AddColumn<int>(
                name: "BalancaCodigoProduto",
                table: "Produto",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "BalancaDiasVencimento",
                table: "Produto",
                nullable: false,
                defaultValue: 0);

            // New rows get 0 here, unlike the old Integracao column, which defaulted to 1.
            migrationBuilder.AddColumn<int>(
                name: "BalancaIntegracao",
                table: "Produto",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Down drops the three Produto columns first, so those values are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "BalancaCodigoProduto",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "BalancaDiasVencimento",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "BalancaIntegracao",
                table: "Produto");

            // The flag and table are recreated here and then dropped again below, so Down's net
            // change to the schema is only the loss of the three columns.
            migrationBuilder.AddColumn<bool>(
                name: "ProdutoDeBalanca",
                table: "ProdutoGrupo",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.CreateTable(
                name: "ProdutoBalanca",
                columns: table => new
                {
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    CodigoProduto = table.Column<int>(type: "integer", nullable: false),
                    Integracao = table.Column<int>(type: "integer", nullable: false, defaultValue: 1)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoBalanca", x => x.ProdutoId);
                    table.ForeignKey(
                        name: "FK_ProdutoBalanca_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.DropTable(
                name: "ProdutoBalanca");

            migrationBuilder.DropColumn(
                name: "ProdutoDeBalanca",
                table: "ProdutoGrupo");
        }
    }
}
