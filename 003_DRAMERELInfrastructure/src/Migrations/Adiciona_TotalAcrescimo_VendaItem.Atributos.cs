using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200207114955_Adiciona_TotalAcrescimo_VendaItem")]
    public partial class Adiciona_TotalAcrescimo_VendaItem : Migration
    {
    }
}
