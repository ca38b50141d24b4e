/*
 * Schema migration for the PostgreSQL model: Up adds a required integer identity column
 * CodigoProduto to the Produto table, and Down drops it, so the two steps mirror each other and
 * the attributes tie it to the DRAMEREL context under its timestamped id.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230721190630_ColunaCodigoProdutoParaCodigoBarra")]
    public partial class ColunaCodigoProdutoParaCodigoBarra : Migration
    {
        public ColunaCodigoProdutoParaCodigoBarra()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Short numeric product code, typed where a barcode is read; existing products are
            // numbered in turn by the identity.
            migrationBuilder.AddColumn<int>(
                name: "CodigoProduto",
                table: "Produto",
                type: "integer",
                nullable: false)
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored code; applying Up again generates fresh
            // values rather than restoring the old ones.
            migrationBuilder.DropColumn(
                name: "CodigoProduto",
                table: "Produto");
        }
    }
}
