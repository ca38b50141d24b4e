#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(DRAMEREL.Infrastructure.Persistence.Contexts.DRAMERELContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20240207200244_ParametrosLicencaEmpresa")]
    public partial class ParametrosLicencaEmpresa : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
