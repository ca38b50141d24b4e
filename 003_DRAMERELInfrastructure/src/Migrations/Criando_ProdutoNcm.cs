using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

// ReSharper disable once CheckNamespace
namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200312185526_Criando_ProdutoNcm")]
    public partial class Criando_ProdutoNcm : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All columns except Observacao are non-nullable, so every insert must supply them;
            // Observacao holds at most 3 characters or null.
            migrationBuilder.CreateTable(
                name: "ProdutoNcm",
                columns: table => new
                {
                    Id = table.Column<string>(maxLength: 8, nullable: false),
                    Ncm = table.Column<string>(maxLength: 7, nullable: false),
                    UnidadeTributavel = table.Column<int>(nullable: false),
                    CodigoEXTIPI = table.Column<decimal>(nullable: false),
                    AliquotaNacional = table.Column<decimal>(nullable: false),
                    AliquotaImportacao = table.Column<int>(nullable: false),
                    Observacao = table.Column<string>(maxLength: 3, nullable: true),
                    DataInicioVigencia = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is Ncm, not Id, so each Ncm value (up to 7 characters) may
                    // appear only once; Id gets no unique constraint from this migration.
                    table.PrimaryKey("PK_ProdutoNcm", x => x.Ncm);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards every stored row, so reverting this migration loses its
            // data.
            migrationBuilder.DropTable(
                name: "ProdutoNcm");
        }
    }
}
