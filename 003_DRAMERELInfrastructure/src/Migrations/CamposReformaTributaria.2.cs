/*
 * Adds new columns to two existing tables when EF Core applies this migration: seven go on
 * ng_saida_vendas and the rest on ng_saida_vendas_itens. Every column is created nullable, so rows
 * already in either table read NULL in the new fields and need no default or backfill. The column
 * types (integer, character varying, character, numeric, jsonb, boolean) are PostgreSQL types,
 * which ties the migration to that database. The DbContext attribute links it to DRAMERELContext,
 * and EF orders it among other migrations and records it as applied using the ID in the Migration
 * attribute.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20251028130600_CamposReformaTributaria")]
    public partial class CamposReformaTributaria : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // First of the sale-header columns. It is a plain integer with no foreign key declared
            // here, so the database does not check its value against any other table.
            migrationBuilder.AddColumn<int>(
                name: "ADQ_RTR_ID",
                table: "ng_saida_vendas",
                type: "integer",
                nullable: true);

            // character varying(40) makes the database reject a longer string with an error rather
            // than truncate it, and maxLength repeats the limit so EF's model knows it too.
            migrationBuilder.AddColumn<string>(
                name: "ADQ_RTR_TER_CD",
                table: "ng_saida_vendas",
                type: "character varying(40)",
                maxLength: 40,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ADQ_RTR_TER_NM",
                table: "ng_saida_vendas",
                type: "character varying(1040)",
                maxLength: 1040,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ADQ_RTR_UOR_ID",
                table: "ng_saida_vendas",
                type: "character varying(52)",
                maxLength: 52,
                nullable: true);

            // numeric(13,3) keeps three decimal places and at most ten digits before the point, so
            // the largest value it can store is 9999999999.999. A fourth decimal is rounded, so
            // 12.3456 is stored as 12.346.
            migrationBuilder.AddColumn<decimal>(
                name: "QUS_VLR_CBS_CALC",
                table: "ng_saida_vendas",
                type: "numeric(13,3)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_VLR_IBS_CALC",
                table: "ng_saida_vendas",
                type: "numeric(13,3)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_VLR_IS_CALC",
                table: "ng_saida_vendas",
                type: "numeric(13,3)",
                nullable: true);

            // The remaining columns go on the line-item table. This integer holds whole numbers
            // only, unlike QUS_CST_IBS_DIFERIMENTO_PCT below, which is numeric(12,4).
            migrationBuilder.AddColumn<int>(
                name: "QUS_ALQ_IBS_DIFERIMENTO_PCT",
                table: "ng_saida_vendas_itens",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "QUS_ALQ_IBS_REDUCAO_PCT",
                table: "ng_saida_vendas_itens",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "QUS_ALQ_IBS_UF",
                table: "ng_saida_vendas_itens",
                type: "integer",
                nullable: true);

            // character(3) is fixed length, so PostgreSQL pads a shorter value with spaces and "1"
            // is stored as "1  ". The fixedLength setting tells EF the same.
            migrationBuilder.AddColumn<string>(
                name: "QUS_CSL_CST_CBS",
                table: "ng_saida_vendas_itens",
                type: "character(3)",
                fixedLength: true,
                maxLength: 3,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "QUS_CSL_CST_IBS",
                table: "ng_saida_vendas_itens",
                type: "character(3)",
                fixedLength: true,
                maxLength: 3,
                nullable: true);

            // numeric(9,4) allows four decimals and five digits before the point, up to
            // 99999.9999. A larger value fails with a numeric overflow error instead of being
            // stored.
            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_CBS_ALIQUOTA",
                table: "ng_saida_vendas_itens",
                type: "numeric(9,4)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_CBS_BASE_CALC",
                table: "ng_saida_vendas_itens",
                type: "numeric(13,3)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_CBS_VALOR",
                table: "ng_saida_vendas_itens",
                type: "numeric(13,3)",
                nullable: true);

            // The value is a string in C# but is stored as jsonb, so PostgreSQL parses the text on
            // write and rejects anything that is not valid JSON. Whitespace and key order of the
            // original text are not kept.
            migrationBuilder.AddColumn<string>(
                name: "QUS_CST_CBS_VALOR_DETALHE",
                table: "ng_saida_vendas_itens",
                type: "jsonb",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_IBS_ALIQUOTA",
                table: "ng_saida_vendas_itens",
                type: "numeric(9,4)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_IBS_BASE_CALC",
                table: "ng_saida_vendas_itens",
                type: "numeric(13,3)",
                nullable: true);

            // numeric(12,4) is wider than the other rate columns, with eight digits before the
            // point, up to 99999999.9999.
            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_IBS_DIFERIMENTO_PCT",
                table: "ng_saida_vendas_itens",
                type: "numeric(12,4)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_IBS_DIFERIMENTO_VALOR",
                table: "ng_saida_vendas_itens",
                type: "numeric(13,3)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_IBS_REDUCAO_PCT",
                table: "ng_saida_vendas_itens",
                type: "numeric(9,4)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_IBS_VALOR",
                table: "ng_saida_vendas_itens",
                type: "numeric(13,3)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "QUS_CST_IBS_VALOR_DETALHE",
                table: "ng_saida_vendas_itens",
                type: "jsonb",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "QUS_CST_IS_CLA_TRIB",
                table: "ng_saida_vendas_itens",
                type: "character(3)",
                fixedLength: true,
                maxLength: 3,
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_IS_ALIQUOTA",
                table: "ng_saida_vendas_itens",
                type: "numeric(9,4)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_IS_BASE_CALC",
                table: "ng_saida_vendas_itens",
                type: "numeric(13,3)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "QUS_CST_IS_VALOR",
                table: "ng_saida_vendas_itens",
                type: "numeric(13,3)",
                nullable: true);

            // Capped at 64 characters, so a longer value is rejected on insert or update.
            migrationBuilder.AddColumn<string>(
                name: "QUS_HASH_PAYLOAD",
                table: "ng_saida_vendas_itens",
                type: "character varying(64)",
                maxLength: 64,
                nullable: true);

            // Another jsonb column, checked as JSON on write like the detail columns above.
            migrationBuilder.AddColumn<string>(
                name: "QUS_TRUNCATION_LOG",
                table: "ng_saida_vendas_itens",
                type: "jsonb",
                nullable: true);

            // These nullable flags have three states. Existing rows, and any write that leaves a
            // flag unset, hold NULL, which a SQL comparison with false does not match.
            migrationBuilder.AddColumn<bool>(
                name: "TRB_IS_CREDITO_PRESUMIDO",
                table: "ng_saida_vendas_itens",
                type: "boolean",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "TRB_IS_IMUNE",
                table: "ng_saida_vendas_itens",
                type: "boolean",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "TRB_IS_MONOFASICA",
                table: "ng_saida_vendas_itens",
                type: "boolean",
                nullable: true);
        }
    }
}
