using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220720145247_CriacaoTabelaInformacaoSistema")]
    public partial class CriacaoTabelaInformacaoSistema : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // One row (Id 1) holding the version of the executable that last updated the schema;
            // the start check inserts it when missing.
            migrationBuilder.CreateTable(
                name: "InformacaoSistema",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false),
                    VersaoExe = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InformacaoSistema", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "InformacaoSistema");
        }
    }
}
