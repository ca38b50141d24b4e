using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20211007190425_ConfiguracaoTefPdvEstacao")]
    public partial class ConfiguracaoTefPdvEstacao : Migration
    {
    }
}
