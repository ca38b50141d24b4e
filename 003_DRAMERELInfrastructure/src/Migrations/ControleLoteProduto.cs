using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240803133502_ControleLoteProduto")]
    public partial class ControleLoteProduto : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing products start with batch control off. The non-null default fills the rows
            // already in the table without needing a backfill.
            migrationBuilder.AddColumn<bool>(
                name: "PermiteControleLote",
                schema: "dramerel",
                table: "produto",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Nullable, so batches created before this change have no default class.
            migrationBuilder.AddColumn<string>(
                name: "ClassePadraoId",
                schema: "dramerel",
                table: "lote",
                type: "character varying(36)",
                maxLength: 36,
                nullable: true);

            // numeric(10,4) keeps four decimal places and at most six integer digits, so the
            // largest price is 999999.9999. Existing batches get 0.
            migrationBuilder.AddColumn<decimal>(
                name: "Preco",
                schema: "dramerel",
                table: "lote",
                type: "numeric(10,4)",
                precision: 10,
                scale: 4,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<bool>(
                name: "PrecoEstapente",
                schema: "dramerel",
                table: "lote",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Existing batches all get 0, so this column does not tell them apart until the data
            // is filled in.
            migrationBuilder.AddColumn<int>(
                name: "Sequencia",
                schema: "dramerel",
                table: "lote",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.CreateTable(
                name: "lote_classes_vigencias",
                schema: "dramerel",
                columns: table => new
                {
                    Id = table.Column<string>(type: "character varying(36)", maxLength: 36, nullable: false),
                    LoteId = table.Column<string>(type: "character varying(36)", maxLength: 36, nullable: false),
                    ClasseId = table.Column<string>(type: "character varying(36)", maxLength: 36, nullable: false),
                    DataInicio = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DataFim = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_lote_classes_vigencias", x => x.Id);
                    // Deleting a batch deletes all of its class periods. ClasseId has no foreign
                    // key here, so a class row can be removed while periods still name it.
                    table.ForeignKey(
                        name: "FK_lote_classes_vigencias_lote_LoteId",
                        column: x => x.LoteId,
                        principalSchema: "dramerel",
                        principalTable: "lote",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Lookups of a batch's class periods filter by LoteId, and PostgreSQL does not index a
            // foreign key column on its own, so this index backs both those queries and the
            // cascade delete.
            migrationBuilder.CreateIndex(
                name: "IX_lote_classes_vigencias_LoteId",
                schema: "dramerel",
                table: "lote_classes_vigencias",
                column: "LoteId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The table is dropped before the lote columns so that its foreign key to lote is gone
            // first.
            migrationBuilder.DropTable(
                name: "lote_classes_vigencias",
                schema: "dramerel");

            migrationBuilder.DropColumn(
                name: "PermiteControleLote",
                schema: "dramerel",
                table: "produto");

            migrationBuilder.DropColumn(
                name: "ClassePadraoId",
                schema: "dramerel",
                table: "lote");

            migrationBuilder.DropColumn(
                name: "Preco",
                schema: "dramerel",
                table: "lote");

            migrationBuilder.DropColumn(
                name: "PrecoEstapente",
                schema: "dramerel",
                table: "lote");

            migrationBuilder.DropColumn(
                name: "Sequencia",
                schema: "dramerel",
                table: "lote");
        }
    }
}
