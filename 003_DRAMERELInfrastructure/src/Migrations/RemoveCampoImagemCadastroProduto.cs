using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20231213145821_RemoveCampoImagemCadastroProduto")]
    public partial class RemoveCampoImagemCadastroProduto : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Drops the product picture column so the next migration can bring it back as binary
            // data; IF EXISTS lets a database that never had the column pass this step.
            migrationBuilder.Sql("ALTER TABLE \"Produto\" DROP COLUMN IF EXISTS \"Imagem\"");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<byte[]>(
                name: "Imagem",
                table: "Produto",
                type: "bytea",
                nullable: true);
        }
    }
}
