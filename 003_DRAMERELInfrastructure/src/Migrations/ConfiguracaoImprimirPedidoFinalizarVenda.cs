#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20231208230249_ConfiguracaoImprimirPedidoFinalizarVenda")]
    public partial class ConfiguracaoImprimirPedidoFinalizarVenda : Migration
    {
    }
}
