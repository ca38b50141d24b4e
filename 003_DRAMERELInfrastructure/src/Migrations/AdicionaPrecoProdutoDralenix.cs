/*
 * Replaces the NomeProdutoDralenix text column of the ProdutoDralenix table with a required
 * decimal PrecoVenda column, and Down reverses the swap.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;


namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AdicionaPrecoProdutoDralenix : Migration
    {
        /// <summary>
        /// Dropping the name column discards its stored values, and existing rows get PrecoVenda
        /// 0.00, because a required column needs a default to be added.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Remove o campo NomeProdutoDralenix
            migrationBuilder.DropColumn(name: "NomeProdutoDralenix", table: "ProdutoDralenix");

            // Cria o campo de PrecoVenda
            migrationBuilder.AddColumn<decimal>(
                name: "PrecoVenda",
                table: "ProdutoDralenix",
                nullable: false,
                defaultValue: 0.00m);
        }

        /// <summary>
        /// Prices are discarded, and the recreated name column cannot recover the old names, so
        /// every row gets an empty string.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Remove o campo PrecoVenda
            migrationBuilder.DropColumn(name: "PrecoVenda", table: "ProdutoDralenix");

            // Cria novamente o campo NomeProdutoDralenix
            migrationBuilder.AddColumn<string>(
                name: "NomeProdutoDralenix",
                table: "ProdutoDralenix",
                type: "character varying(150)",
                maxLength: 150,
                nullable: false,
                defaultValue: "");
        }
    }
}
