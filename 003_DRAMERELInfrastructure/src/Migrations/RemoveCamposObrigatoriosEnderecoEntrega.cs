#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    using global::DRAMEREL.Infrastructure.Persistence.Contexts;

    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240809204723_RemoveCamposObrigatoriosEnderecoEntrega")]
    public partial class RemoveCamposObrigatoriosEnderecoEntrega : Migration
    {
    }
}
