/*
 * Changes the PostgreSQL schema for commission settings and a term table. Up adds a required
 * year-count column to tabela_prazo_titular and creates one parent table, configuracoes_comissao,
 * plus two child tables that point to it by ConfiguracaoComissaoId. Down undoes each of those
 * steps in reverse dependency order, so applying Up and then Down returns the schema to its prior
 * shape. The Migration attribute's identifier, which begins with a timestamp, places this step
 * among the context's other migrations.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20241129201837_ConfiguracaoComissaoEParametroTabelaPrazo")]
    public partial class ConfiguracaoComissaoEParametroTabelaPrazo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so the default is needed to fill rows that already
            // exist: a table holding 5 rows ends up with QuantidadeMaximaAnos = 0 in all 5 until
            // the application writes real values.
            migrationBuilder.AddColumn<int>(
                name: "QuantidadeMaximaAnos",
                schema: "public",
                table: "tabela_prazo_titular",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // The parent table is created before the two child tables because their foreign keys
            // name it as the principal table. IdentityByDefaultColumn lets PostgreSQL generate Id
            // values while still accepting an explicit Id on insert. The vigência dates are stored
            // as strings of at most 10 characters rather than as a date type. Each Tem… flag sits
            // next to a nullable value column, but the schema does not tie them together: a flag
            // can be true while its value is null. Ativo defaults to true when an insert omits it.
            migrationBuilder.CreateTable(
                name: "configuracoes_comissao",
                schema: "public",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Nome = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: false),
                    CodigoDominio = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    Descricao = table.Column<string>(type: "text", maxLength: 2000, nullable: true),
                    DataInicioVigencia = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                    IntervaloMesesReajuste = table.Column<int>(type: "integer", nullable: true),
                    DataFimVigencia = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
                    ValorIntervaloReajusteMeses = table.Column<int>(type: "integer", nullable: false),
                    TemValorComissaoMaximo = table.Column<bool>(type: "boolean", nullable: false),
                    ValorComissaoMaximo = table.Column<decimal>(type: "numeric", nullable: true),
                    TemValorComissaoMinimo = table.Column<bool>(type: "boolean", nullable: false),
                    ValorComissaoMinimo = table.Column<decimal>(type: "numeric", nullable: true),
                    TemParcelaMaximaReducao = table.Column<bool>(type: "boolean", nullable: false),
                    NumeroMaximoParcelasReducao = table.Column<int>(type: "integer", nullable: true),
                    ValorParcelaMaximaReducao = table.Column<decimal>(type: "numeric", nullable: true),
                    PeriodicidadeCargaCodigoDominio = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    TemPercentuaisComissao = table.Column<bool>(type: "boolean", nullable: false),
                    TemPercentualComissaoNaoAplicavel = table.Column<bool>(type: "boolean", nullable: false),
                    TemPercentualComissaoAplicavel = table.Column<bool>(type: "boolean", nullable: false),
                    PercentualInvalido = table.Column<decimal>(type: "numeric(5,2)", nullable: true),
                    PercentualInvalidoExtra = table.Column<decimal>(type: "numeric(5,2)", nullable: true),
                    PercentualInvalidoMenorIdade = table.Column<decimal>(type: "numeric(5,2)", nullable: true),
                    PercentualInvalidoMenorIdadeExtra = table.Column<decimal>(type: "numeric(5,2)", nullable: true),
                    Ativo = table.Column<bool>(type: "boolean", nullable: false, defaultValue: true)
                },
                constraints: table =>
                {
                    // Id is the only key, so nothing at the database level stops two rows from
                    // having the same Nome or CodigoDominio.
                    table.PrimaryKey("PK_configuracoes_comissao", x => x.Id);
                });

            // Holds one ValorInscricao per periodicity code for a given configuration. Uniqueness
            // of the code within a configuration is not enforced here.
            migrationBuilder.CreateTable(
                name: "configuracoes_comissao_valores_periodicidade",
                schema: "public",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ConfiguracaoComissaoId = table.Column<int>(type: "integer", nullable: false),
                    PeriodicidadeCodigoDominio = table.Column<string>(name: "PeriodicidadeCodigoDo~", type: "character varying(500)", maxLength: 500, nullable: false),
                    ValorInscricao = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the child's own key, so ConfiguracaoComissaoId can repeat across many
                    // rows of this table.
                    table.PrimaryKey("PK_configuracoes_comissao_valores_periodicidade", x => x.Id);
                    // With Cascade, deleting a configuracoes_comissao row also deletes its rows
                    // here. Inserting a row whose ConfiguracaoComissaoId has no parent fails.
                    table.ForeignKey(
                        name: "FK_configuracoes_comissao_valores_periodicidade_configuracoes~",
                        column: x => x.ConfiguracaoComissaoId,
                        principalSchema: "public",
                        principalTable: "configuracoes_comissao",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Percentages here use numeric(10,2), so they are stored rounded to two decimals
            // (12.345 becomes 12.35) and can reach 99999999.99. The parent's Percentual columns
            // use numeric(5,2), which caps them at 999.99.
            migrationBuilder.CreateTable(
                name: "configuracoes_comissoes_percentuais",
                schema: "public",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Ordem = table.Column<int>(type: "integer", nullable: false),
                    AnosVigencia = table.Column<int>(type: "integer", nullable: false),
                    TempoAssociacaoCodigoDominio = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    NumeroParcelasMinimo = table.Column<int>(type: "integer", nullable: false),
                    NumeroParcelasMaximo = table.Column<int>(type: "integer", nullable: false),
                    ConfiguracaoComissaoId = table.Column<int>(type: "integer", nullable: false),
                    PercentualNaoAplicavel = table.Column<decimal>(type: "numeric(10,2)", nullable: false),
                    PercentualNaoAplicavelExtra = table.Column<decimal>(type: "numeric(10,2)", nullable: false),
                    PercentualAplicavel = table.Column<decimal>(type: "numeric(10,2)", nullable: false),
                    PercentualAplicavelExtra = table.Column<decimal>(type: "numeric(10,2)", nullable: false)
                },
                constraints: table =>
                {
                    // Ordem and the minimum and maximum installment counts are plain integers. No
                    // constraint keeps NumeroParcelasMinimo at or below NumeroParcelasMaximo.
                    table.PrimaryKey("PK_configuracoes_comissoes_percentuais", x => x.Id);
                    // Cascade has the same effect as for the periodicity table: removing a
                    // configuration removes all of its percentage rows.
                    table.ForeignKey(
                        name: "FK_configuracoes_comissoes_percentuais_configuracoes_comissao_~",
                        column: x => x.ConfiguracaoComissaoId,
                        principalSchema: "public",
                        principalTable: "configuracoes_comissao",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign key columns on its own. This index speeds up
            // lookups of a configuration's rows and the scans that cascade deletes trigger.
            migrationBuilder.CreateIndex(
                name: "IX_configuracoes_comissao_valores_periodicidade_Configuracao~",
                schema: "public",
                table: "configuracoes_comissao_valores_periodicidade",
                column: "ConfiguracaoComissaoId");

            // This index serves the same role for the percentages table's foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_configuracoes_comissoes_percentuais_ConfiguracaoComissaoId",
                schema: "public",
                table: "configuracoes_comissoes_percentuais",
                column: "ConfiguracaoComissaoId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The child tables are dropped first; dropping configuracoes_comissao while their
            // foreign keys still referenced it would fail.
            migrationBuilder.DropTable(
                name: "configuracoes_comissao_valores_periodicidade",
                schema: "public");

            // The two child tables don't reference each other, so either can be dropped first as
            // long as both go before the parent.
            migrationBuilder.DropTable(
                name: "configuracoes_comissoes_percentuais",
                schema: "public");

            // Dropping the parent table discards every commission configuration stored in it.
            migrationBuilder.DropTable(
                name: "configuracoes_comissao",
                schema: "public");

            // Removing the column permanently loses any QuantidadeMaximaAnos values written since
            // Up ran. Re-applying Up starts every row at 0 again.
            migrationBuilder.DropColumn(
                name: "QuantidadeMaximaAnos",
                schema: "public",
                table: "tabela_prazo_titular");
        }
    }
}
