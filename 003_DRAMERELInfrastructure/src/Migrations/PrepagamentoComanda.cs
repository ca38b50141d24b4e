namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240829203939_PrepagamentoComanda")]
    public partial class PrepagamentoComanda : Migration
    {
    }

}
