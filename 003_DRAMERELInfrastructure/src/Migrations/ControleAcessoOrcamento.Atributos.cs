#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250908135347_ControleAcessoOrcamento")]
    public partial class ControleAcessoOrcamento : Migration
    {
    }
}
