using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ParametrosImpressaoPedido : Migration
    {
    }
}
