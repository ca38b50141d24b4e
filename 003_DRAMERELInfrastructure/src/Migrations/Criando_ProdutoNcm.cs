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
            // All columns except PisCofinsNaturezaReceita are non-nullable, so every insert must
            // supply them; PisCofinsNaturezaReceita holds at most 3 characters or null.
            migrationBuilder.CreateTable(
                name: "ProdutoNcm",
                columns: table => new
                {
                    Ncm = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: false),
                    Cest = table.Column<string>(type: "character varying(7)", maxLength: 7, nullable: false),
                    Tributo = table.Column<int>(type: "integer", nullable: false),
                    AliquotaIcms = table.Column<decimal>(type: "numeric", nullable: false),
                    ReducaoIcms = table.Column<decimal>(type: "numeric", nullable: false),
                    PisCofinsCstVenda = table.Column<int>(type: "integer", nullable: false),
                    PisCofinsNaturezaReceita = table.Column<string>(type: "character varying(3)", maxLength: 3, nullable: true),
                    PisCofinsCstCompra = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is Ncm, so each Ncm value (up to 8 characters) may appear
                    // only once.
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
