/*
 * Entity Framework Core schema migration that adds nullable text columns and non-null boolean
 * flags to the ProdutoInformacaoNutricional, Estacao and Empresa tables, then fills the two new
 * Estacao path columns for some stations. Up adds the columns before running the raw SQL update,
 * which needs those columns to exist. Down drops the same thirteen columns, which reverses both
 * the schema change and the data the update wrote.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations;

[DbContext(typeof(DRAMERELContext))]
[Migration("20240604151034_PagametrosMgv7OrdemServicoPastasTef")]
public partial class PagametrosMgv7OrdemServicoPastasTef : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Text columns are added as nullable, so rows already in the table are kept and get NULL
        // for each new value without needing a default.
        migrationBuilder.AddColumn<string>(
            name: "AcucaresAdicionados",
            table: "ProdutoInformacaoNutricional",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "AcucaresAdicionadosEstendido",
            table: "ProdutoInformacaoNutricional",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "AcucaresTotais",
            table: "ProdutoInformacaoNutricional",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "AcucaresTotaisEstendido",
            table: "ProdutoInformacaoNutricional",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "Galactose",
            table: "ProdutoInformacaoNutricional",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "GordurasTotaisEstendido",
            table: "ProdutoInformacaoNutricional",
            type: "text",
            nullable: true);

        // A non-nullable column added to a table that may already hold rows needs a value for
        // them, so defaultValue false gives every existing product row false for this flag.
        migrationBuilder.AddColumn<bool>(
            name: "ImprimeLactoseGalactose",
            table: "ProdutoInformacaoNutricional",
            type: "boolean",
            nullable: false,
            defaultValue: false);

        migrationBuilder.AddColumn<string>(
            name: "Lactose",
            table: "ProdutoInformacaoNutricional",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "ProteinasTotaisEstendido",
            table: "ProdutoInformacaoNutricional",
            type: "text",
            nullable: true);

        // ExeTef and PastaTef start as NULL on every station, and the update at the end of Up
        // fills them for some rows.
        migrationBuilder.AddColumn<string>(
            name: "ExeTef",
            table: "Estacao",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "PastaTef",
            table: "Estacao",
            type: "text",
            nullable: true);

        // Both company flags follow the same non-null pattern, so existing companies start with
        // each flag set to false.
        migrationBuilder.AddColumn<bool>(
            name: "ArquivoBalancaMgv7",
            table: "Empresa",
            type: "boolean",
            nullable: false,
            defaultValue: false);

        migrationBuilder.AddColumn<bool>(
            name: "OrdemServico",
            table: "Empresa",
            type: "boolean",
            nullable: false,
            defaultValue: false);

        // This runs after the AddColumn calls above because it writes PastaTef and ExeTef, which
        // would not exist earlier. Only stations whose TipoTef is not 0 get the fixed folder and
        // executable path. Rows with TipoTef equal to 0 keep NULL, and a NULL TipoTef also fails
        // the comparison, so those rows are left unchanged. The doubled backslashes in the C#
        // literal become single backslashes in the SQL text.
        migrationBuilder.Sql("UPDATE \"Estacao\" SET \"PastaTef\" = 'C:\\Client', \"ExeTef\" = 'C:\\Client\\ClientSiTef.exe' WHERE \"TipoTef\" <> 0");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down has no data step of its own, because removing a column discards whatever values it
        // held.
        migrationBuilder.DropColumn(
            name: "AcucaresAdicionados",
            table: "ProdutoInformacaoNutricional");

        migrationBuilder.DropColumn(
            name: "AcucaresAdicionadosEstendido",
            table: "ProdutoInformacaoNutricional");

        migrationBuilder.DropColumn(
            name: "AcucaresTotais",
            table: "ProdutoInformacaoNutricional");

        migrationBuilder.DropColumn(
            name: "AcucaresTotaisEstendido",
            table: "ProdutoInformacaoNutricional");

        migrationBuilder.DropColumn(
            name: "Galactose",
            table: "ProdutoInformacaoNutricional");

        migrationBuilder.DropColumn(
            name: "GordurasTotaisEstendido",
            table: "ProdutoInformacaoNutricional");

        migrationBuilder.DropColumn(
            name: "ImprimeLactoseGalactose",
            table: "ProdutoInformacaoNutricional");

        migrationBuilder.DropColumn(
            name: "Lactose",
            table: "ProdutoInformacaoNutricional");

        migrationBuilder.DropColumn(
            name: "ProteinasTotaisEstendido",
            table: "ProdutoInformacaoNutricional");

        // Dropping ExeTef and PastaTef also removes the paths the Up update wrote, so nothing more
        // is needed to undo that statement.
        migrationBuilder.DropColumn(
            name: "ExeTef",
            table: "Estacao");

        migrationBuilder.DropColumn(
            name: "PastaTef",
            table: "Estacao");

        migrationBuilder.DropColumn(
            name: "ArquivoBalancaMgv7",
            table: "Empresa");

        migrationBuilder.DropColumn(
            name: "OrdemServico",
            table: "Empresa");
    }
}
