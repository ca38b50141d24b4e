using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210401144449_DefinicaoAcessoTrocarClienteVenda")]
    public partial class DefinicaoAcessoTrocarClienteVenda : Migration
    {
    }
}
