using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250519185736_DefinicaoAcessoRelatorioMaisMenosVendidos")]
    public partial class DefinicaoAcessoRelatorioMaisMenosVendidos : Migration
    {
    }
}
