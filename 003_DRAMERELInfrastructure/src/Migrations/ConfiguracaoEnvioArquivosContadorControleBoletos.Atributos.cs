using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#pragma warning disable 1591

namespace DRAMEREL.Infrastructure.Migrations
{
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContextAttribute(typeof(Persistence.Contexts.DRAMERELContext))]
    [Migration("20211122171307_ConfiguracaoEnvioArquivosContadorControleBoletos")]
    public partial class ConfiguracaoEnvioArquivosContadorControleBoletos : Migration
    {
    }
}
