using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20211119092636_AdicionaDataUltimoEnvioArquivosEscritorio")]
    public partial class AdicionaDataUltimoEnvioArquivosEscritorio : Migration
    {
    }
}
