/*
 * Migration that adds an integer SatNumeroCaixa column to Estacao and a nullable
 * InscricaoMunicipal column of up to 15 characters to Empresa. It also creates the
 * BackupArquivoXml table, linked to Empresa. Up applies these changes and Down undoes them, so
 * rolling back loses whatever was stored in the new columns and table. The Migration attribute
 * binds it to DRAMERELContext, and its id places it in the migration sequence.
 */
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191113131321_EmpresaInscricaoMunicipal")]
    public partial class EmpresaInscricaoMunicipal : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A non-nullable column needs a value for rows that already exist, so every existing
            // Estacao row gets 0.
            migrationBuilder.AddColumn<int>(
                name: "SatNumeroCaixa",
                table: "Estacao",
                nullable: false,
                defaultValue: 0);

            // Nullable with no default, so existing Empresa rows get null here.
            migrationBuilder.AddColumn<string>(
                name: "InscricaoMunicipal",
                table: "Empresa",
                maxLength: 15,
                nullable: true);

            migrationBuilder.CreateTable(
                name: "BackupArquivoXml",
                columns: table => new
                {
                    ChaveAcesso = table.Column<string>(maxLength: 44, nullable: false),
                    DataArquivo = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    EmpresaId = table.Column<byte>(nullable: false),
                    EmissaoXml = table.Column<int>(nullable: false),
                    ConteudoXml = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    // ChaveAcesso is the primary key, so inserting a second row with the same key
                    // fails.
                    table.PrimaryKey("PK_BackupArquivoXml", x => x.ChaveAcesso);
                    // Deleting an Empresa also deletes its BackupArquivoXml rows.
                    table.ForeignKey(
                        name: "FK_BackupArquivoXml_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_BackupArquivoXml_EmpresaId",
                table: "BackupArquivoXml",
                column: "EmpresaId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards its stored XML content along with the foreign key to
            // Empresa.
            migrationBuilder.DropTable(
                name: "BackupArquivoXml");

            migrationBuilder.DropColumn(
                name: "SatNumeroCaixa",
                table: "Estacao");

            migrationBuilder.DropColumn(
                name: "InscricaoMunicipal",
                table: "Empresa");
        }
    }
}
