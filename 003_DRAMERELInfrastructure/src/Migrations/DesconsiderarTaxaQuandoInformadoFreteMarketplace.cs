using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220420203618_DesconsiderarTaxaQuandoInformadoFreteMarketplace")]
    public partial class DesconsiderarTaxaQuandoInformadoFreteMarketplace : Migration
    {
    }
}
