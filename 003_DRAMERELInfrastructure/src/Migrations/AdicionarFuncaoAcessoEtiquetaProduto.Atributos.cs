using Microsoft.EntityFrameworkCore.Migrations;
namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210718220100_AdicionarFuncaoAcessoEtiquetaProduto")]
    public partial class AdicionarFuncaoAcessoEtiquetaProduto : Migration
    {
    }
}
