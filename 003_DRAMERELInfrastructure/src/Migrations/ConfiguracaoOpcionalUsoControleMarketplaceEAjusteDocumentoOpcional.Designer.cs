#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ConfiguracaoOpcionalUsoControleMarketplaceEAjusteDocumentoOpcional : Migration
    {
    }
}
