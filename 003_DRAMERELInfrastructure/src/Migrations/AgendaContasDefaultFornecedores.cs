using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations;

[DbContext(typeof(DRAMERELContext))]
[Migration("20230916194830_AgendaContasDefaultFornecedores")]
public partial class AgendaContasDefaultFornecedores : Migration
{
}
