/*
 * Creates the PostgreSQL table VendaReceitaOptica, which stores one optical prescription per sale
 * and links it to the prescribing doctor. Up defines the columns, then declares the primary key
 * and both foreign keys inside the same CreateTable call, and finally adds an index on MedicoId.
 * The Venda and Medico tables must already exist with an Id column when this runs, because both
 * foreign keys point at them.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230630221130_CriaVendaReceitaOptica")]
    public partial class CriaVendaReceitaOptica : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All lens and pupil-distance values (near and far, right and left eye, and the
            // addition) are stored as nullable text of up to 8 characters, not as numbers. Any
            // field may be left empty, and values longer than 8 characters are rejected by
            // PostgreSQL. Observacao allows up to 1000 characters.
            migrationBuilder.CreateTable(
                name: "VendaReceitaOptica",
                columns: table => new
                {
                    VendaId = table.Column<Guid>(type: "uuid", nullable: false),
                    MedicoId = table.Column<Guid>(type: "uuid", nullable: false),
                    DataReceita = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    PertoDireitoEsferico = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    PertoDireitoCilindrico = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    PertoDireitoEixo = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    PertoDireitoDP = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    PertoEsquerdoEsferico = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    PertoEsquerdoCilindrico = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    PertoEsquerdoEixo = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    PertoEsquerdoDP = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    LongeDireitoEsferico = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    LongeDireitoCilindrico = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    LongeDireitoEixo = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    LongeDireitoDP = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    LongeEsquerdoEsferico = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    LongeEsquerdoCilindrico = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    LongeEsquerdoEixo = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    LongeEsquerdoDP = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    Adicao = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: true),
                    Observacao = table.Column<string>(type: "character varying(1000)", maxLength: 1000, nullable: true)
                },
                constraints: table =>
                {
                    // The key is VendaId itself rather than a separate id, so a sale can have at
                    // most one prescription row. Inserting a second row for the same sale fails
                    // with a key violation.
                    table.PrimaryKey("PK_VendaReceitaOptica", x => x.VendaId);
                    // MedicoId is non-nullable, so every prescription must name an existing Medico
                    // row. Deleting that doctor cascades and removes all of their prescriptions
                    // along with it.
                    table.ForeignKey(
                        name: "FK_VendaReceitaOptica_Medico_MedicoId",
                        column: x => x.MedicoId,
                        principalTable: "Medico",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // VendaId doubles as the foreign key to Venda, which makes the relation
                    // one-to-one. Deleting a sale deletes its prescription, so a row never
                    // outlives the sale it belongs to.
                    table.ForeignKey(
                        name: "FK_VendaReceitaOptica_Venda_VendaId",
                        column: x => x.VendaId,
                        principalTable: "Venda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Only MedicoId needs an explicit index, because the primary key already indexes
            // VendaId. This index speeds up lookups of prescriptions by doctor and the cascade
            // delete when a Medico row is removed.
            migrationBuilder.CreateIndex(
                name: "IX_VendaReceitaOptica_MedicoId",
                table: "VendaReceitaOptica",
                column: "MedicoId");
        }
    }
}
