using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200207144128_InformacaoTransportadoraNotaFiscal")]
    public partial class InformacaoTransportadoraNotaFiscal
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Carrier of an invoice: at most one row per Fiscal, keyed by FiscalId.
            migrationBuilder.CreateTable(
                name: "FiscalTransportadora",
                columns: table => new
                {
                    FiscalId = table.Column<Guid>(type: "uuid", nullable: false),
                    CPF_CNPJ = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    Nome = table.Column<string>(type: "character varying(180)", maxLength: 180, nullable: false),
                    IE = table.Column<string>(type: "character varying(25)", maxLength: 25, nullable: true),
                    Endereco = table.Column<string>(type: "character varying(180)", maxLength: 180, nullable: true),
                    Cidade = table.Column<string>(type: "character varying(180)", maxLength: 180, nullable: true),
                    UF = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalTransportadora", x => x.FiscalId);
                    table.ForeignKey(
                        name: "FK_FiscalTransportadora_Fiscal_FiscalId",
                        column: x => x.FiscalId,
                        principalTable: "Fiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Vehicle and driver of the carrier, also one row per Fiscal.
            migrationBuilder.CreateTable(
                name: "FiscalTransportadoraVeiculo",
                columns: table => new
                {
                    FiscalId = table.Column<Guid>(type: "uuid", nullable: false),
                    Placa = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
                    UF = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: true),
                    NomeMotorista = table.Column<string>(type: "character varying(180)", maxLength: 180, nullable: true),
                    CPFMotorista = table.Column<string>(type: "character varying(18)", maxLength: 18, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalTransportadoraVeiculo", x => x.FiscalId);
                    table.ForeignKey(
                        name: "FK_FiscalTransportadoraVeiculo_Fiscal_FiscalId",
                        column: x => x.FiscalId,
                        principalTable: "Fiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The transported volumes (FiscalTransportadoraVolume); the table name is the one the
            // mapping reads.
            migrationBuilder.CreateTable(
                name: "FiscalTranspotarodaVeiculo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FiscalId = table.Column<Guid>(type: "uuid", nullable: false),
                    Quantidade = table.Column<int>(type: "integer", nullable: false),
                    Especie = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    Marca = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    Numeracao = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    PesoBruto = table.Column<decimal>(type: "numeric", nullable: false),
                    PesoLiquido = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalTranspotarodaVeiculo", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FiscalTranspotarodaVeiculo_Fiscal_FiscalId",
                        column: x => x.FiscalId,
                        principalTable: "Fiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FiscalTransportadoraVolumeLacre",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FiscalTransportadoraVolumeId = table.Column<Guid>(type: "uuid", nullable: false),
                    Lacre = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalTransportadoraVolumeLacre", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FiscalTransportadoraVolumeLacre_FiscalTranspotarodaVeiculo_~",
                        column: x => x.FiscalTransportadoraVolumeId,
                        principalTable: "FiscalTranspotarodaVeiculo",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_FiscalTransportadoraVolumeLacre_FiscalTransportadoraVolumeId",
                table: "FiscalTransportadoraVolumeLacre",
                column: "FiscalTransportadoraVolumeId");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalTranspotarodaVeiculo_FiscalId",
                table: "FiscalTranspotarodaVeiculo",
                column: "FiscalId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "FiscalTransportadora");

            migrationBuilder.DropTable(
                name: "FiscalTransportadoraVeiculo");

            migrationBuilder.DropTable(
                name: "FiscalTransportadoraVolumeLacre");

            migrationBuilder.DropTable(
                name: "FiscalTranspotarodaVeiculo");
        }
    }
}
