using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20261214120000_RemessaBoleto")]
    public partial class RemessaBoleto : Migration
    {
        /// <summary>
        /// The number of the remittance file a slip went to the bank in, 0 until it is sent: the
        /// schema had nothing to tell the slips already sent from the others.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "Remessa",
                table: "FinanceiroValorBoleto",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Remessa",
                table: "FinanceiroValorBoleto");
        }
    }
}
