/*
 * Creates the PostgreSQL tables for a Manifestacao record and two dependent tables that hang off
 * it, for a forward schema update. Manifestacao is keyed by a Guid and belongs to an Empresa row.
 * ManifestacaoEvento and ManifestacaoNFe each use ManifestacaoId as both primary key and foreign
 * key. The order of steps matters: Manifestacao must exist before the two tables that reference
 * it, and its EmpresaId index is added last.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200214203441_ManifestacaoDestinatario")]
    public partial class ManifestacaoDestinatario : Migration
    {
        /// <summary>
        /// Runs the table creations in dependency order; each later foreign key names a table
        /// created by an earlier call in this method.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // EmpresaId is a C# byte stored as smallint, so the model side limits it to 0–255 even
            // though the column could hold more. ChaveAcesso is required and capped at 44
            // characters.
            migrationBuilder.CreateTable(
                name: "Manifestacao",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Nsu = table.Column<long>(type: "bigint", nullable: false),
                    ChaveAcesso = table.Column<string>(type: "character varying(44)", maxLength: 44, nullable: false),
                    DataEmissao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DataAutorizacao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    TipoNota = table.Column<int>(type: "integer", nullable: false),
                    CompraLancada = table.Column<bool>(type: "boolean", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Manifestacao", x => x.Id);
                    // Deleting an Empresa row cascades to its Manifestacao rows. Through the
                    // foreign keys below, that delete also removes their event and NFe rows.
                    table.ForeignKey(
                        name: "FK_Manifestacao_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Must follow the Manifestacao table, because the foreign key below points at
            // Manifestacao.Id.
            migrationBuilder.CreateTable(
                name: "ManifestacaoEvento",
                columns: table => new
                {
                    ManifestacaoId = table.Column<Guid>(type: "uuid", nullable: false),
                    TipoEvento = table.Column<string>(type: "character varying(6)", maxLength: 6, nullable: false),
                    Texto = table.Column<string>(type: "character varying(5000)", maxLength: 5000, nullable: true)
                },
                constraints: table =>
                {
                    // The key is ManifestacaoId alone, so each Manifestacao can hold at most one
                    // event row. TipoEvento is not part of the key, and inserting a second event
                    // for the same Manifestacao fails.
                    table.PrimaryKey("PK_ManifestacaoEvento", x => x.ManifestacaoId);
                    table.ForeignKey(
                        name: "FK_ManifestacaoEvento_Manifestacao_ManifestacaoId",
                        column: x => x.ManifestacaoId,
                        principalTable: "Manifestacao",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // TotalNota is numeric with no precision or scale given, so PostgreSQL stores the
            // value unconstrained. Documento and IE may be null, but Emitente and DigestValue may
            // not.
            migrationBuilder.CreateTable(
                name: "ManifestacaoNFe",
                columns: table => new
                {
                    ManifestacaoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Documento = table.Column<string>(type: "character varying(14)", maxLength: 14, nullable: true),
                    IE = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                    Emitente = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: false),
                    TotalNota = table.Column<decimal>(type: "numeric", nullable: false),
                    DigestValue = table.Column<string>(type: "character varying(40)", maxLength: 40, nullable: false),
                    SituacaoNota = table.Column<int>(type: "integer", nullable: false),
                    SituacaoManifesto = table.Column<int>(type: "integer", nullable: false),
                    DownloadXml = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    // Using ManifestacaoId as the key makes this a one-to-one extension of
                    // Manifestacao: at most one NFe row can exist per Manifestacao.
                    table.PrimaryKey("PK_ManifestacaoNFe", x => x.ManifestacaoId);
                    table.ForeignKey(
                        name: "FK_ManifestacaoNFe_Manifestacao_ManifestacaoId",
                        column: x => x.ManifestacaoId,
                        principalTable: "Manifestacao",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign key columns on its own, so EmpresaId gets an
            // explicit index. The two child tables need none, since their foreign key column is
            // already the primary key.
            migrationBuilder.CreateIndex(
                name: "IX_Manifestacao_EmpresaId",
                table: "Manifestacao",
                column: "EmpresaId");
        }
    }
}
