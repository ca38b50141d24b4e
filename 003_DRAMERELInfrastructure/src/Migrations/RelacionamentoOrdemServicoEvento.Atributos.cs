using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMEREL.Infrastructure.Persistence.Contexts.DRAMERELContext))]
    [Migration("20250331224018_RelacionamentoOrdemServicoEvento")]
    public partial class RelacionamentoOrdemServicoEvento : Migration { }
}
