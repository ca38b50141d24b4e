using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220708211304_ConfiguracaoDeImpressaoFechamentoCaixa")]
    public partial class ConfiguracaoDeImpressaoFechamentoCaixa : Migration
    {
    }
}
