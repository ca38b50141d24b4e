using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230721190630_ColunaCodigoProdutoParaCodigoBarra")]
    public partial class ColunaCodigoProdutoParaCodigoBarra : Migration
    {
        /// <summary>
        /// Entity Framework Core creates migrations by reflection, so this migration needs a public
        /// constructor without parameters.
        /// </summary>
        public ColunaCodigoProdutoParaCodigoBarra()
        {
        }
    }
}
