using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201217144231_AdicionaNomeProdutoDralenixEntidadeProdutoDralenix")]
    public partial class AdicionaNomeProdutoDralenixEntidadeProdutoDralenix : Migration
    {  
    }
}
