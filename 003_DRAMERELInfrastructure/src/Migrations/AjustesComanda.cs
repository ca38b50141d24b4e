/*
 * Up adds two columns to existing order tables and creates a printer table plus a table linking
 * printers to product groups, with an index on each foreign key column. Down undoes each of these
 * steps. The steps run in reverse order, so that no table is dropped while another table still
 * references it.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class AjustesComanda : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so rows already in ComandaOperacaItem need no default and
            // keep NULL until the application sets it.
            migrationBuilder.AddColumn<Guid>(
                name: "ComandaItemId",
                table: "ComandaOperacaItem",
                type: "uuid",
                nullable: true);

            // A non-null column added to a table that already holds rows must have a default.
            // Every existing ComandaItem therefore starts with Saldo 0.
            migrationBuilder.AddColumn<decimal>(
                name: "Saldo",
                table: "ComandaItem",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Each order-ticket printer belongs to one company; Endereco is the optional network
            // address. Deleting a company cascades to its printers and, through the next table, to
            // their group links.
            migrationBuilder.CreateTable(
                name: "ImpressoraComanda",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    Impressora = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    Endereco = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ImpressoraComanda", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ImpressoraComanda_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row links one printer to one product group, so a printer can cover many groups
            // and a group can be covered by many printers. Both foreign keys cascade, so deleting
            // either a printer or a product group removes its links.
            migrationBuilder.CreateTable(
                name: "ImpressoraComandaGrupo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ComandaImpressoraId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoGrupoId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ImpressoraComandaGrupo", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ImpressoraComandaGrupo_ImpressoraComanda_ComandaImpressoraId",
                        column: x => x.ComandaImpressoraId,
                        principalTable: "ImpressoraComanda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ImpressoraComandaGrupo_ProdutoGrupo_ProdutoGrupoId",
                        column: x => x.ProdutoGrupoId,
                        principalTable: "ProdutoGrupo",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The foreign key columns are indexed so that joins by company or printer, and the
            // lookups done by cascading deletes, can use an index instead of scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_ImpressoraComanda_EmpresaId",
                table: "ImpressoraComanda",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_ImpressoraComandaGrupo_ComandaImpressoraId",
                table: "ImpressoraComandaGrupo",
                column: "ComandaImpressoraId");

            migrationBuilder.CreateIndex(
                name: "IX_ImpressoraComandaGrupo_ProdutoGrupoId",
                table: "ImpressoraComandaGrupo",
                column: "ProdutoGrupoId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The link table goes first because its foreign key references ImpressoraComanda.
            // Dropping the printers first would fail on that constraint.
            migrationBuilder.DropTable(
                name: "ImpressoraComandaGrupo");

            migrationBuilder.DropTable(
                name: "ImpressoraComanda");

            // Dropping these columns discards their stored values. Running Up again recreates
            // Saldo as 0 for every row and ComandaItemId as NULL.
            migrationBuilder.DropColumn(
                name: "ComandaItemId",
                table: "ComandaOperacaItem");

            migrationBuilder.DropColumn(
                name: "Saldo",
                table: "ComandaItem");
        }
    }
}
