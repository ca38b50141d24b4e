using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201214184613_ConfiguracaoConfirmarOperacaoAjusteTamanhoUnidadeMedida")]
    public partial class ConfiguracaoConfirmarOperacaoAjusteTamanhoUnidadeMedida : Migration
    {
    }
}
