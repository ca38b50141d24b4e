using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    ///<inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240705140709_ParametroDecisaoPrecoVistaVendaPrazo")]
    public partial class ParametroDecisaoPrecoVistaVendaPrazo : Migration
    {
        ///<inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // When on, the sales screen asks whether a sale takes the cash or the term price.
            migrationBuilder.AddColumn<bool>(
                name: "PerguntarPrecoPrazoVenda",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        ///<inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PerguntarPrecoPrazoVenda",
                table: "Empresa");
        }
    }
}
