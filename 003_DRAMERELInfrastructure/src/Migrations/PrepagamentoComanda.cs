namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240829203939_PrepagamentoComanda")]
    public partial class PrepagamentoComanda : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "ComandaPrepagamento",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ComandaId = table.Column<Guid>(type: "uuid", nullable: false),
                    Nome = table.Column<string>(type: "text", nullable: true),
                    EspecieValor = table.Column<int>(type: "integer", nullable: false),
                    Valor = table.Column<decimal>(type: "numeric", nullable: false),
                    CarcaoAdquirenteMeioId = table.Column<Guid>(type: "uuid", nullable: true),
                    CartaoBandeiraId = table.Column<byte>(type: "smallint", nullable: true),
                    TipoCartao = table.Column<int>(type: "integer", nullable: false),
                    CartaoNsu = table.Column<string>(type: "text", nullable: true),
                    CartaoParcelas = table.Column<byte>(type: "smallint", nullable: false),
                    DataVencimento = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    ChequeBanco = table.Column<string>(type: "text", nullable: true),
                    ChequeEmitente = table.Column<string>(type: "text", nullable: true),
                    ChequeCpf = table.Column<string>(type: "text", nullable: true),
                    ChequeNumero = table.Column<string>(type: "text", nullable: true),
                    BancoContaId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ComandaPrepagamento", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ComandaPrepagamento_Comanda_ComandaId",
                        column: x => x.ComandaId,
                        principalTable: "Comanda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_ComandaPrepagamento_ComandaId",
                table: "ComandaPrepagamento",
                column: "ComandaId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ComandaPrepagamento");
        }
    }

}
