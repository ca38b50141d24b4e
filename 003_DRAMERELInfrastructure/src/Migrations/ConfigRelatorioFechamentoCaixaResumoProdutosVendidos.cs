namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210916201913_ConfigRelatorioFechamentoCaixaResumoProdutosVendidos")]
    public partial class ConfigRelatorioFechamentoCaixaResumoProdutosVendidos : Migration { }
}
