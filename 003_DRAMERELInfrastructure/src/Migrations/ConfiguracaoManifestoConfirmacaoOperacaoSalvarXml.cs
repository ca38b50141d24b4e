using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20231220200223_ConfiguracaoManifestoConfirmacaoOperacaoSalvarXml")]
    /// <inheritdoc />
    public partial class ConfiguracaoManifestoConfirmacaoOperacaoSalvarXml : Migration
    {
    }
}
