#pragma warning disable CS8618

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240125210924_TipoIntegerColunasIpi")]
    public partial class TipoIntegerColunasIpi : Migration
    {
        public TipoIntegerColunasIpi()
        {
        }
    }
}
