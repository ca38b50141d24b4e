using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations;

public partial class Controle_Fiscal : Migration
{
}
