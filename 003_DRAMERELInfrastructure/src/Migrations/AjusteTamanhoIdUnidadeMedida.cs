using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250306163833_AjusteTamanhoIdUnidadeMedida")]
    public partial class AjusteTamanhoIdUnidadeMedida : Migration
    {
    }
}
