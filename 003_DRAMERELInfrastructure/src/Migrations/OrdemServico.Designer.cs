using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20221018193534_OrdemServico")]
    public partial class OrdemServico : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Objects a service order is about (a vehicle, a device...) and their values.
            migrationBuilder.CreateTable(
                name: "Objeto",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeObjeto = table.Column<string>(type: "text", nullable: false),
                    Ativo = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Objeto", x => x.Id);
                });

            // The order itself; its sale is VendaId. DataPrevisao is dropped again by
            // RemoveFlagsAdicionaUltimoEventoOS.
            migrationBuilder.CreateTable(
                name: "OrdemServico",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    VendaId = table.Column<Guid>(type: "uuid", nullable: false),
                    Status = table.Column<int>(type: "integer", nullable: false),
                    DataEntrega = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    DataPrevisao = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrdemServico", x => x.Id);
                });

            // Statuses an order goes through. Eliminado comes with OrdemServicoAjustes, MediaDias
            // (average days) becomes TempoMedio in OrdemServicoTempoMedioTimeSpan, CorStatus comes
            // with CorStatus.
            migrationBuilder.CreateTable(
                name: "OrdemServicoStatus",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Descricao = table.Column<string>(type: "text", nullable: false),
                    Status = table.Column<int>(type: "integer", nullable: false),
                    MediaDias = table.Column<byte>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrdemServicoStatus", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "ObjetoValor",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ObjetoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Identificacao = table.Column<string>(type: "text", nullable: false),
                    Observacao = table.Column<string>(type: "text", nullable: true),
                    Ativo = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ObjetoValor", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ObjetoValor_Objeto_ObjetoId",
                        column: x => x.ObjetoId,
                        principalTable: "Objeto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Events of an order. FK_OrdemServicoEvento_OrdemServicoStatus_OrdemServicoId ties
            // OrdemServicoId to the status table; RelacionamentoOrdemServicoEvento replaces it by
            // the key on OrdemServicoStatusId.
            migrationBuilder.CreateTable(
                name: "OrdemServicoEvento",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    OrdemServicoId = table.Column<Guid>(type: "uuid", nullable: false),
                    OrdemServicoStatusId = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    PrevisaoConclusao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Observacao = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrdemServicoEvento", x => x.Id);
                    table.ForeignKey(
                        name: "FK_OrdemServicoEvento_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_OrdemServicoEvento_OrdemServico_OrdemServicoId",
                        column: x => x.OrdemServicoId,
                        principalTable: "OrdemServico",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_OrdemServicoEvento_OrdemServicoStatus_OrdemServicoId",
                        column: x => x.OrdemServicoId,
                        principalTable: "OrdemServicoStatus",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OrdemServicoObjetoValor",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    OrdemServicoId = table.Column<Guid>(type: "uuid", nullable: false),
                    ObjetoValorId = table.Column<Guid>(type: "uuid", nullable: false),
                    Observacao = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrdemServicoObjetoValor", x => x.Id);
                    table.ForeignKey(
                        name: "FK_OrdemServicoObjetoValor_ObjetoValor_ObjetoValorId",
                        column: x => x.ObjetoValorId,
                        principalTable: "ObjetoValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_OrdemServicoObjetoValor_OrdemServico_OrdemServicoId",
                        column: x => x.OrdemServicoId,
                        principalTable: "OrdemServico",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_ObjetoValor_ObjetoId",
                table: "ObjetoValor",
                column: "ObjetoId");

            migrationBuilder.CreateIndex(
                name: "IX_OrdemServicoEvento_LancamentoId",
                table: "OrdemServicoEvento",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_OrdemServicoEvento_OrdemServicoId",
                table: "OrdemServicoEvento",
                column: "OrdemServicoId");

            migrationBuilder.CreateIndex(
                name: "IX_OrdemServicoObjetoValor_ObjetoValorId",
                table: "OrdemServicoObjetoValor",
                column: "ObjetoValorId");

            migrationBuilder.CreateIndex(
                name: "IX_OrdemServicoObjetoValor_OrdemServicoId",
                table: "OrdemServicoObjetoValor",
                column: "OrdemServicoId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "OrdemServicoEvento");

            migrationBuilder.DropTable(
                name: "OrdemServicoObjetoValor");

            migrationBuilder.DropTable(
                name: "OrdemServicoStatus");

            migrationBuilder.DropTable(
                name: "ObjetoValor");

            migrationBuilder.DropTable(
                name: "OrdemServico");

            migrationBuilder.DropTable(
                name: "Objeto");
        }
    }
}
