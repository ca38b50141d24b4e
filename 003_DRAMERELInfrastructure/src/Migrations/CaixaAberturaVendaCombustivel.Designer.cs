using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210107185705_CaixaAberturaVendaCombustivel")]
    public partial class CaixaAberturaVendaCombustivel : Migration
    {
        public CaixaAberturaVendaCombustivel()
        {
        }
    }
}
