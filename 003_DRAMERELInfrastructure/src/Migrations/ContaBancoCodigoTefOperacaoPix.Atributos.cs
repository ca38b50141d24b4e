using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240424123910_ContaBancoCodigoTefOperacaoPix")]
    public partial class ContaBancoCodigoTefOperacaoPix : Migration
    {
    }
}
