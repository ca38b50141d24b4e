#pragma warning disable 1591

namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

    [DbContext(typeof(Persistence.Contexts.DRAMERELContext))]
    [Migration("20200114203022_SegurancaLimiteVendaECarencia")]
    public partial class SegurancaLimiteVendaECarencia : Migration { }
}
