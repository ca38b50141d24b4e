using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220719171823_ParametroEtiquetaBalancaTotal")]
    public partial class ParametroEtiquetaBalancaTotal : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // EEtiquetaBalancaTotal: 0 = Total, 1 = Peso; existing companies keep printing the
            // total on scale labels.
            migrationBuilder.AddColumn<int>(
                name: "EtiquetaBalancaTotal",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "EtiquetaBalancaTotal",
                table: "Empresa");
        }
    }
}
