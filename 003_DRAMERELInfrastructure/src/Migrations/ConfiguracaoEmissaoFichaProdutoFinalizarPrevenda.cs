namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;

    public partial class ConfiguracaoEmissaoFichaProdutoFinalizarPrevenda : Migration
    {
    }
}
