namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230706204802_RemoveFlagsAdicionaUltimoEventoOS")]
    public partial class RemoveFlagsAdicionaUltimoEventoOS : Migration
    {
    }
}
