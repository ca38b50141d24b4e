/*
 * Extends the schema for optical prescriptions on sales. It adds a required flag to ProdutoGrupo,
 * creates a Medico table holding one row per Pessoa, and creates VendaItemReceitaOptica, which
 * attaches one prescription to a VendaItem and names the issuing Medico. The steps run in
 * dependency order: Medico must exist before the prescription table's foreign key can reference
 * it. Cascading deletes chain from Pessoa to Medico to prescription, and from VendaItem to
 * prescription.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230519202717_ReceitaOptica")]
    public partial class ReceitaOptica : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so defaultValue false is what lets it be added to a
            // table that already has rows; every existing ProdutoGrupo starts with the flag off.
            migrationBuilder.AddColumn<bool>(
                name: "ReceitaOptica",
                table: "ProdutoGrupo",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // CRM is capped at 12 characters; longer values are rejected by the database.
            migrationBuilder.CreateTable(
                name: "Medico",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PessoaId = table.Column<Guid>(type: "uuid", nullable: false),
                    CRM = table.Column<string>(type: "character varying(12)", maxLength: 12, nullable: true),
                    Observacao = table.Column<string>(type: "text", nullable: true),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    // Id is a client-supplied uuid with no default, so each insert must provide
                    // it.
                    table.PrimaryKey("PK_Medico", x => x.Id);
                    // Deleting a Pessoa deletes its Medico row, and through the prescription
                    // table's own cascade, every prescription that names that Medico.
                    table.ForeignKey(
                        name: "FK_Medico_Pessoa_PessoaId",
                        column: x => x.PessoaId,
                        principalTable: "Pessoa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The sixteen measurement columns are Perto/Longe × Direito/Esquerdo × Esferico,
            // Cilindrico, Eixo and DP (2 × 2 × 4). All are nullable unconstrained numeric, so a
            // row can store any subset and values keep the scale they were given.
            migrationBuilder.CreateTable(
                name: "VendaItemReceitaOptica",
                columns: table => new
                {
                    VendaItemId = table.Column<Guid>(type: "uuid", nullable: false),
                    MedicoId = table.Column<Guid>(type: "uuid", nullable: false),
                    PertoDireitoEsferico = table.Column<decimal>(type: "numeric", nullable: true),
                    PertoDireitoCilindrico = table.Column<decimal>(type: "numeric", nullable: true),
                    PertoDireitoEixo = table.Column<decimal>(type: "numeric", nullable: true),
                    PertoDireitoDP = table.Column<decimal>(type: "numeric", nullable: true),
                    PertoEsquerdoEsferico = table.Column<decimal>(type: "numeric", nullable: true),
                    PertoEsquerdoCilindrico = table.Column<decimal>(type: "numeric", nullable: true),
                    PertoEsquerdoEixo = table.Column<decimal>(type: "numeric", nullable: true),
                    PertoEsquerdoDP = table.Column<decimal>(type: "numeric", nullable: true),
                    LongeDireitoEsferico = table.Column<decimal>(type: "numeric", nullable: true),
                    LongeDireitoCilindrico = table.Column<decimal>(type: "numeric", nullable: true),
                    LongeDireitoEixo = table.Column<decimal>(type: "numeric", nullable: true),
                    LongeDireitoDP = table.Column<decimal>(type: "numeric", nullable: true),
                    LongeEsquerdoEsferico = table.Column<decimal>(type: "numeric", nullable: true),
                    LongeEsquerdoCilindrico = table.Column<decimal>(type: "numeric", nullable: true),
                    LongeEsquerdoEixo = table.Column<decimal>(type: "numeric", nullable: true),
                    LongeEsquerdoDP = table.Column<decimal>(type: "numeric", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is also the foreign key to VendaItem, so a sale item has at
                    // most one prescription and no row can exist without its item.
                    table.PrimaryKey("PK_VendaItemReceitaOptica", x => x.VendaItemId);
                    // MedicoId is non-nullable, so every prescription must name an existing
                    // Medico; removing that Medico removes its prescriptions.
                    table.ForeignKey(
                        name: "FK_VendaItemReceitaOptica_Medico_MedicoId",
                        column: x => x.MedicoId,
                        principalTable: "Medico",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a VendaItem removes its prescription, so prescriptions never
                    // outlive the sale item.
                    table.ForeignKey(
                        name: "FK_VendaItemReceitaOptica_VendaItem_VendaItemId",
                        column: x => x.VendaItemId,
                        principalTable: "VendaItem",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Being unique, this index limits each Pessoa to at most one Medico row; a second
            // insert for the same PessoaId fails.
            migrationBuilder.CreateIndex(
                name: "IX_Medico_PessoaId",
                table: "Medico",
                column: "PessoaId",
                unique: true);

            // This index is not unique, so one Medico can sign many prescriptions. It serves
            // lookups by doctor and the row search the Medico cascade delete performs.
            migrationBuilder.CreateIndex(
                name: "IX_VendaItemReceitaOptica_MedicoId",
                table: "VendaItemReceitaOptica",
                column: "MedicoId");
        }
    }
}
