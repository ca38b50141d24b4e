using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210909173844_EmpresaAddImpressaoComprovanteFiscalOpcional")]
    public partial class EmpresaAddImpressaoComprovanteFiscalOpcional : Migration
    {
    }
}
