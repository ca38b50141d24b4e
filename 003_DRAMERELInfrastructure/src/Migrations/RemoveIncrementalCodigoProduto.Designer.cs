using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <summary>
    /// Represents a migration record in the context.
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230721195545_RemoveIncrementalCodigoProduto")]
    public partial class RemoveIncrementalCodigoProduto : Migration
    {
        #region [Init]

        public RemoveIncrementalCodigoProduto() { }

        #endregion
    }
}
