using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(Persistence.Contexts.DRAMERELContext))]
    [Migration("20200317123811_AdicaoCampoValorDiheiroInformadoFechamentoCaixa_CriacaoTabelaAnp")]
    public partial class AdicaoCampoValorDiheiroInformadoFechamentoCaixa_CriacaoTabelaAnp : Migration
    {
    }
}
