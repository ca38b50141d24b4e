using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210621163805_DefinicaoAcessoLancamentoAfericao")]
    public partial class DefinicaoAcessoLancamentoAfericao : Migration
    {
    }
}
