using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ParametroObrigaInformarBandeiraPagamento : Migration
    {
    }
}
