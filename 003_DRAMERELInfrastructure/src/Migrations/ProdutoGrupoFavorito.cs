/*
 * Adds a required boolean Favorito column to ProdutoGrupo and sets every existing row to true,
 * while Down removes the column again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220119170656_ProdutoGrupoFavorito")]
    public partial class ProdutoGrupoFavorito : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "Favorito",
                table: "ProdutoGrupo",
                nullable: false,
                defaultValue: false);

            // This runs after the column exists, so only rows present at migration time become
            // true; later inserts still get the false default.
            migrationBuilder.Sql($@"UPDATE ""ProdutoGrupo"" SET ""Favorito"" = 'true'");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored Favorito value.
            migrationBuilder.DropColumn(
                name: "Favorito",
                table: "ProdutoGrupo");
        }
    }
}
