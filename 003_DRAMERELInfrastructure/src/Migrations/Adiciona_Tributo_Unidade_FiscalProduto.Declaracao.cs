using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Adiciona_Tributo_Unidade_FiscalProduto : Migration
    {
    }
}
