using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20211006144713_ConfiguracaoProdutoRevendaUsoConsumo")]
    public partial class ConfiguracaoProdutoRevendaUsoConsumo : Migration
    {
    }
}
