namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210916201913_ConfigRelatorioFechamentoCaixaResumoProdutosVendidos")]
    public partial class ConfigRelatorioFechamentoCaixaResumoProdutosVendidos : Migration {
        /// <summary>
        /// The company chooses whether the cash register closing report carries the summary of products
        /// sold, and whether the product search matches anywhere in the name (a leading %); both off by
        /// default.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "RelatorioFechamentoCaixaComResumoProdutoVendidos",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "BuscarProdutoPorcentagem",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "RelatorioFechamentoCaixaComResumoProdutoVendidos",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "BuscarProdutoPorcentagem",
                table: "Empresa");
        }
    }
}
