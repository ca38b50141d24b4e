using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220525132536_VendaEfetivacao")]
    public partial class VendaEfetivacao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterTable(
                name: "venda")
                .OldAnnotation("MySQL:CharSet", "utf8mb4");

            // One row per sale: venda_id is both the key and the sale reference, and no value
            // generation or foreign key is declared here, so the caller supplies an existing sale
            // id.
            migrationBuilder.CreateTable(
                name: "venda_efetivacao",
                columns: table => new
                {
                    venda_id = table.Column<int>(nullable: false),
                    administradora_id = table.Column<int>(nullable: true),
                    num_contrato = table.Column<string>(type: "varchar(100)", nullable: true)
                        .Annotation("MySQL:CharSet", "utf8mb4"),
                    vidas = table.Column<int>(nullable: true),
                    operadora_prop = table.Column<string>(type: "varchar(100)", nullable: true)
                        .Annotation("MySQL:CharSet", "utf8mb4"),
                    operadora_id = table.Column<int>(nullable: true),
                    num_An = table.Column<string>(type: "varchar(100)", nullable: true)
                        .Annotation("MySQL:CharSet", "utf8mb4"),
                    data_efetivacao = table.Column<DateTime>(nullable: true),
                    tabela_venda_id = table.Column<int>(nullable: true),
                    modalidade_id = table.Column<int>(nullable: true),
                    vigencia = table.Column<DateTime>(nullable: true),
                    reducao = table.Column<decimal>(nullable: true),
                    ref_mes1 = table.Column<DateTime>(nullable: true),
                    mes1 = table.Column<int>(nullable: true),
                    perc_mes1 = table.Column<decimal>(nullable: true),
                    ref_mes2 = table.Column<DateTime>(nullable: true),
                    mes2 = table.Column<int>(nullable: true),
                    perc_mes2 = table.Column<decimal>(nullable: true),
                    ref_mes3 = table.Column<DateTime>(nullable: true),
                    mes3 = table.Column<int>(nullable: true),
                    perc_mes3 = table.Column<decimal>(nullable: true),
                    ref_mes4 = table.Column<DateTime>(nullable: true),
                    mes4 = table.Column<int>(nullable: true),
                    perc_mes4 = table.Column<decimal>(nullable: true),
                    valor_if = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    perc_reducao = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    status = table.Column<string>(type: "varchar(100)", nullable: true)
                        .Annotation("MySQL:CharSet", "utf8mb4"),
                    usuario_id = table.Column<int>(nullable: true),
                    ativo_venda = table.Column<bool>(nullable: true),
                    protocolo_ans = table.Column<string>(type: "varchar(100)", nullable: true)
                        .Annotation("MySQL:CharSet", "utf8mb4")
                },
                constraints: table =>
                {
                    // A second finalisation record for the same sale fails on this key rather than
                    // adding a row.
                    table.PrimaryKey("PK_venda_efetivacao", x => x.venda_id);
                })
                .Annotation("MySQL:CharSet", "utf8mb4");

            // With keyValue null, this matches only rows whose column is NULL and sets them to
            // 0001-01-01 00:00. Rows that already have a date are left unchanged.
            migrationBuilder.UpdateData(
                table: "historico_venda_status",
                keyColumn: "data_aprovacao_esperada",
                keyValue: null,
                column: "data_aprovacao_esperada",
                value: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            migrationBuilder.UpdateData(
                table: "historico_venda_status",
                keyColumn: "previsao_lancamento",
                keyValue: null,
                column: "previsao_lancamento",
                value: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards every finalisation record. The undo cannot bring that
            // data back.
            migrationBuilder.DropTable(
                name: "venda_efetivacao");

            // This puts back the character-set annotation that Up removed from venda, so the model
            // snapshot matches again.
            migrationBuilder.AlterTable(
                name: "venda")
                .Annotation("MySQL:CharSet", "utf8mb4");

            // This updates only rows that are still NULL. Rows filled by Up keep 0001-01-01, so
            // undoing does not turn them back into NULL. It differs from Up only in
            // DateTimeKind.Utc.
            migrationBuilder.UpdateData(
                table: "historico_venda_status",
                keyColumn: "data_aprovacao_esperada",
                keyValue: null,
                column: "data_aprovacao_esperada",
                value: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc));

            migrationBuilder.UpdateData(
                table: "historico_venda_status",
                keyColumn: "previsao_lancamento",
                keyValue: null,
                column: "previsao_lancamento",
                value: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc));
        }
    }
}
