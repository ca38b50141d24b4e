/*
 * Swaps a nullable string column on the Estacao table: Up replaces ImpressoaFiscal with
 * ImpressoraFiscal, and Down reverses the swap.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ImpressoraFiscal_Estacao : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // DropColumn takes the column first and the table second, and values in the dropped
            // column are not copied to the new one.
            migrationBuilder.DropColumn("ImpressoaFiscal", "Estacao");
            migrationBuilder.AddColumn<string>("ImpressoraFiscal", "Estacao", maxLength: 300, nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn("ImpressoraFiscal", "Estacao");
            // The third argument sets the store type to character varying(300).
            migrationBuilder.AddColumn<string>("ImpressoaFiscal", "Estacao", "character varying(300)", maxLength: 300, nullable: true);
        }
    }
}
