using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Controle_Fiscal : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drop foreign key constraint
            migrationBuilder.DropForeignKey(
                name: "FK_Fiscal_FiscalPedido_DocumentoFiscalPedidoId",
                table: "Fiscal");

            // Drop tables
            migrationBuilder.DropTable(name: "FiscalAliquota");
            migrationBuilder.DropTable(name: "FiscalEvento");
            migrationBuilder.DropTable(name: "FiscalInutilizacao");
            migrationBuilder.DropTable(name: "FiscalPagamentoCartao");
            migrationBuilder.DropTable(name: "FiscalProduto");
            migrationBuilder.DropTable(name: "FiscalReferenciaCupom");
            migrationBuilder.DropTable(name: "FiscalReferenciaNFe");
            migrationBuilder.DropTable(name: "FiscalUrl");
            migrationBuilder.DropTable(name: "MovimentacaoEstoque");
            migrationBuilder.DropTable(name: "FiscalPagamento");
            migrationBuilder.DropTable(name: "FiscalPedido");
            migrationBuilder.DropTable(name: "Fiscal");
            migrationBuilder.DropTable(name: "FiscalNatureza");
            migrationBuilder.DropTable(name: "MovimentacaoEstoqueGrupo");

            // Drop column Tributo
            migrationBuilder.DropColumn(
                name: "Tributo",
                table: "ProdutosEstoques");

            // Add column CstIcms
            migrationBuilder.AddColumn<string>(
                name: "CstIcms",
                table: "ProdutosEstoques",
                type: "text",
                nullable: true);

            migrationBuilder.DropTable(name: "TanqueLeituraDiaria");

            migrationBuilder.DropColumn(
                name: "Ativo",
                table: "CombustivelTanque");

            migrationBuilder.DropColumn(
                name: "TipoPreco",
                table: "CombustivelBombaBico");

            migrationBuilder.DropColumn(
                name: "UltimaLeitura",
                table: "CombustivelBombaBico");
        }
    }
}
