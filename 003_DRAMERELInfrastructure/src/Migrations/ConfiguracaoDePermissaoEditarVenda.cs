namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220719171822_ConfiguracaoDePermissaoEditarVenda")]
    public partial class ConfiguracaoDePermissaoEditarVenda : Migration
    {
    }
}
