/*
 * Entity Framework Core migration that builds the cash register schema in PostgreSQL column types
 * and then reshapes how a closing points to its opening. Up creates four tables with their keys
 * and indexes. It then removes the nullable CaixaAberturaId1 link with its foreign key and index,
 * and adds foreign keys on CaixaAbertura.LancamentoId and CaixaFechamento.CaixaAberturaId. Down
 * undoes those later steps in reverse order, restores the CaixaAberturaId1 link, and then drops
 * the tables. Within each method the order matters, because a constraint or index must exist
 * before it is dropped and a principal table must exist before a key references it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Caixa_Relacionamento : Migration
    {
        /// <summary>
        /// Tables are created with principals first: CaixaAbertura before the two tables that
        /// reference it, and CaixaFechamento before CaixaFechamentoLeitura. Empresa, Funcionario,
        /// Lancamento, Financeiro and CombustivelBombaBico are referenced here but not created, so
        /// they must already exist when this runs.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The cash register tables: opening, closing, the receivables of each opening and the pump
            // readings of each closing. The closing starts with the extra CaixaAberturaId1 link that the
            // steps below replace by a link on CaixaAberturaId itself.
            migrationBuilder.CreateTable(
                name: "CaixaAbertura",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    FuncionarioId = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    DataAbertura = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    TipoCaixa = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // No default value is declared for Id, so the database does not generate it
                    // and each insert must supply the uuid.
                    table.PrimaryKey("PK_CaixaAbertura", x => x.Id);
                    // EmpresaId is a byte mapped to smallint. Cascade means deleting an Empresa
                    // row deletes its openings, and through the cascades added below also their
                    // receivable links, closing and readings.
                    table.ForeignKey(
                        name: "FK_CaixaAbertura_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascade here gives the same chain of deletes, starting from a Funcionario
                    // row.
                    table.ForeignKey(
                        name: "FK_CaixaAbertura_Funcionario_FuncionarioId",
                        column: x => x.FuncionarioId,
                        principalTable: "Funcionario",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CaixaFechamento",
                columns: table => new
                {
                    CaixaAberturaId = table.Column<Guid>(type: "uuid", nullable: false),
                    CaixaAberturaId1 = table.Column<Guid>(type: "uuid", nullable: true),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    DataFechamento = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Observacao = table.Column<string>(type: "character varying(1000)", maxLength: 1000, nullable: false),
                    TrocoProximoCaixa = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // The closing's key is the opening's id, so there is at most one closing per
                    // opening. This column gets its foreign key only at the end of Up.
                    table.PrimaryKey("PK_CaixaFechamento", x => x.CaixaAberturaId);
                    // This Restrict key on the nullable column is temporary. It is dropped before
                    // the column itself further down.
                    table.ForeignKey(
                        name: "FK_CaixaFechamento_CaixaAbertura_CaixaAberturaId1",
                        column: x => x.CaixaAberturaId1,
                        principalTable: "CaixaAbertura",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Deleting the referenced Lancamento row deletes the closing, which in turn
                    // deletes its readings.
                    table.ForeignKey(
                        name: "FK_CaixaFechamento_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CaixaFinanceiro",
                columns: table => new
                {
                    FinanceiroId = table.Column<Guid>(type: "uuid", nullable: false),
                    CaixaAberturaId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // Keying on FinanceiroId means each Financeiro row belongs to at most one
                    // opening, while one opening can hold many rows.
                    table.PrimaryKey("PK_CaixaFinanceiro", x => x.FinanceiroId);
                    table.ForeignKey(
                        name: "FK_CaixaFinanceiro_CaixaAbertura_CaixaAberturaId",
                        column: x => x.CaixaAberturaId,
                        principalTable: "CaixaAbertura",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CaixaFinanceiro_Financeiro_FinanceiroId",
                        column: x => x.FinanceiroId,
                        principalTable: "Financeiro",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Holds one row per nozzle reading of a closing. TotalVenda, PrecoMedio and the
            // readings are stored as given, and nothing in the schema ties them to one another.
            migrationBuilder.CreateTable(
                name: "CaixaFechamentoLeitura",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BicoId = table.Column<Guid>(type: "uuid", nullable: false),
                    CaixaFechamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Afeticao = table.Column<decimal>(type: "numeric", nullable: false),
                    LeituraFinal = table.Column<decimal>(type: "numeric", nullable: false),
                    LeituraInicial = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoMedio = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalVenda = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CaixaFechamentoLeitura", x => x.Id);
                    // The principal column is CaixaAberturaId because that is the closing's
                    // primary key, so CaixaFechamentoId carries an opening id.
                    table.ForeignKey(
                        name: "FK_CaixaFechamentoLeitura_CaixaFechamento_CaixaFechamentoId",
                        column: x => x.CaixaFechamentoId,
                        principalTable: "CaixaFechamento",
                        principalColumn: "CaixaAberturaId",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CaixaFechamentoLeitura_CombustivelBombaBico_BicoId",
                        column: x => x.BicoId,
                        principalTable: "CombustivelBombaBico",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes are added only on foreign key columns that are not already primary keys.
            // CaixaFinanceiro.FinanceiroId and CaixaFechamento.CaixaAberturaId are already indexed
            // by their primary keys.
            migrationBuilder.CreateIndex(
                name: "IX_CaixaAbertura_EmpresaId",
                table: "CaixaAbertura",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_CaixaAbertura_FuncionarioId",
                table: "CaixaAbertura",
                column: "FuncionarioId");

            // This index exists only until it is dropped a few steps below, together with its
            // column.
            migrationBuilder.CreateIndex(
                name: "IX_CaixaFechamento_CaixaAberturaId1",
                table: "CaixaFechamento",
                column: "CaixaAberturaId1");

            migrationBuilder.CreateIndex(
                name: "IX_CaixaFechamento_LancamentoId",
                table: "CaixaFechamento",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_CaixaFechamentoLeitura_BicoId",
                table: "CaixaFechamentoLeitura",
                column: "BicoId");

            migrationBuilder.CreateIndex(
                name: "IX_CaixaFechamentoLeitura_CaixaFechamentoId",
                table: "CaixaFechamentoLeitura",
                column: "CaixaFechamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_CaixaFinanceiro_CaixaAberturaId",
                table: "CaixaFinanceiro",
                column: "CaixaAberturaId");

            // The constraint and the index that depend on CaixaAberturaId1 are removed before the
            // column itself.
            migrationBuilder.DropForeignKey(
                name: "FK_CaixaFechamento_CaixaAbertura_CaixaAberturaId1",
                table: "CaixaFechamento");

            migrationBuilder.DropIndex(
                name: "IX_CaixaFechamento_CaixaAberturaId1",
                table: "CaixaFechamento");

            migrationBuilder.DropColumn(
                name: "CaixaAberturaId1",
                table: "CaixaFechamento");

            // CaixaAbertura.LancamentoId has existed since the table was created, but it receives
            // its index and foreign key only here.
            migrationBuilder.CreateIndex(
                name: "IX_CaixaAbertura_LancamentoId",
                table: "CaixaAbertura",
                column: "LancamentoId");

            // Deleting a Lancamento row deletes the openings that reference it, and the cascade
            // reaches their closings and readings as well.
            migrationBuilder.AddForeignKey(
                name: "FK_CaixaAbertura_Lancamento_LancamentoId",
                table: "CaixaAbertura",
                column: "LancamentoId",
                principalTable: "Lancamento",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Together with the primary key on the same column, this makes a closing an optional
            // one-to-one child of its opening. Deleting the opening deletes the closing and,
            // through the reading key, its readings.
            migrationBuilder.AddForeignKey(
                name: "FK_CaixaFechamento_CaixaAbertura_CaixaAberturaId",
                table: "CaixaFechamento",
                column: "CaixaAberturaId",
                principalTable: "CaixaAbertura",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Down first removes what the end of Up added. It then rebuilds CaixaAberturaId1 with its
        /// index and Restrict key, so that the table drops run against the same shape Up started
        /// from.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Both foreign keys are dropped before IX_CaixaAbertura_LancamentoId, the index on the
            // same column.
            migrationBuilder.DropForeignKey(
                name: "FK_CaixaAbertura_Lancamento_LancamentoId",
                table: "CaixaAbertura");

            migrationBuilder.DropForeignKey(
                name: "FK_CaixaFechamento_CaixaAbertura_CaixaAberturaId",
                table: "CaixaFechamento");

            migrationBuilder.DropIndex(
                name: "IX_CaixaAbertura_LancamentoId",
                table: "CaixaAbertura");

            // No store type is given here, unlike the column in Up. Because it is nullable, any
            // existing closing rows get NULL.
            migrationBuilder.AddColumn<Guid>(
                name: "CaixaAberturaId1",
                table: "CaixaFechamento",
                nullable: true);

            // The index comes before the foreign key, mirroring the order used in Up.
            migrationBuilder.CreateIndex(
                name: "IX_CaixaFechamento_CaixaAberturaId1",
                table: "CaixaFechamento",
                column: "CaixaAberturaId1");

            migrationBuilder.AddForeignKey(
                name: "FK_CaixaFechamento_CaixaAbertura_CaixaAberturaId1",
                table: "CaixaFechamento",
                column: "CaixaAberturaId1",
                principalTable: "CaixaAbertura",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // The cash register tables that Up creates, children first.
            migrationBuilder.DropTable(
                name: "CaixaFechamentoLeitura");

            migrationBuilder.DropTable(
                name: "CaixaFinanceiro");

            // CaixaFechamento can go only after CaixaFechamentoLeitura, because the readings
            // reference its key.
            migrationBuilder.DropTable(
                name: "CaixaFechamento");

            // CaixaAbertura is dropped last, since the financial links and both closing keys
            // pointed to it until the drops above.
            migrationBuilder.DropTable(
                name: "CaixaAbertura");
        }
    }
}
