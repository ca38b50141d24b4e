/*
 * Defines an Entity Framework Core migration that creates two PostgreSQL tables: Lmc, holding a
 * header row with progress and message fields, and LmcEntrada, holding entry rows that each link
 * one Lmc to one Compra. Up creates Lmc first because LmcEntrada's foreign key points at it. The
 * Compra table must already exist when this runs.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <summary>
    /// These attributes bind the migration to DRAMERELContext and give its identifier, and
    /// migrations are applied in the order of that identifier.
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191228071244_Criacao_Lmc")]
    public class Criacao_Lmc : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The IdentityByDefaultColumn strategy lets PostgreSQL generate Id when an insert
            // omits it, while still accepting an explicit value.
            migrationBuilder.CreateTable(
                name: "Lmc",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    IdBeat = table.Column<string>(maxLength: 100, nullable: true),
                    CodigoSisMai = table.Column<string>(maxLength: 10, nullable: true),
                    Data = table.Column<DateTime>(nullable: false),
                    Usuario = table.Column<string>(maxLength: 100, nullable: true),
                    TotalItens = table.Column<int>(nullable: false),
                    ProgressoAtual = table.Column<int>(nullable: false),
                    Progresso = table.Column<float>(nullable: false),
                    Mensagem = table.Column<string>(maxLength: 100, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Lmc", x => x.Id);
                });

            // Strings given a maxLength are length-limited columns, and CodigoFornecedor has no
            // limit.
            migrationBuilder.CreateTable(
                name: "LmcEntrada",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LmcId = table.Column<int>(nullable: false),
                    CompraId = table.Column<int>(nullable: false),
                    DocumentoReferencia = table.Column<string>(maxLength: 50, nullable: true),
                    CodigoItem = table.Column<string>(maxLength: 13, nullable: true),
                    NomeItem = table.Column<string>(maxLength: 100, nullable: true),
                    Fabricante = table.Column<string>(maxLength: 50, nullable: true),
                    CodigoFornecedor = table.Column<string>(nullable: true),
                    ValorUnitario = table.Column<decimal>(nullable: true),
                    ValorNF = table.Column<decimal>(nullable: true)
                },
                constraints: table =>
                {
                    // The key is the pair (CompraId, LmcId), not Id, so the same Compra can appear
                    // only once per Lmc, and a duplicate pair is rejected even though Id is still
                    // generated.
                    table.PrimaryKey("PK_LmcEntrada", x => new { x.CompraId, x.LmcId });
                    // With Cascade, deleting a Compra row also deletes its LmcEntrada rows.
                    table.ForeignKey(
                        name: "FK_LmcEntrada_Compra_CompraId",
                        column: x => x.CompraId,
                        principalTable: "Compra",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting an Lmc row likewise removes every entry that references it.
                    table.ForeignKey(
                        name: "FK_LmcEntrada_Lmc_LmcId",
                        column: x => x.LmcId,
                        principalTable: "Lmc",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
