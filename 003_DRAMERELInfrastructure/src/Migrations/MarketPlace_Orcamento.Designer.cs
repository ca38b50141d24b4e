using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class MarketPlace_Orcamento : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMarketPlaceEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMarketPlaceAlterar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMarketPlaceIncluir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMarketPlace);

            migrationBuilder.DropTable(
                name: "OrcamentoItem");

            migrationBuilder.DropTable(
                name: "VendaMarketPlace");

            migrationBuilder.DropTable(
                name: "Orcamento");

            migrationBuilder.DropTable(
                name: "MarketPlace");
        }
    }
}
