using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations;

/// <inheritdoc />
[DbContext(typeof(DRAMEREL.Infrastructure.Persistence.Contexts.DRAMERELContext))]
[Migration("20240819202758_DefinicaoAcessoTabelaPreco")]
public partial class DefinicaoAcessoTabelaPreco : Migration
{

}
