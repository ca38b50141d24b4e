using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class TextoPromocaoCupomSorteio : Migration
    {
    }
}
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional
