/*
 * EF Core migration whose Up runs raw SQL setting three CFOP columns on the single FiscalNatureza
 * row whose Id comes from FiscalNatureza.Factory.VendaId().
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AjusteCfopVendaForaEstado : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql($"UPDATE \"FiscalNatureza\" SET \"CfopStFE\" = '6404', \"CfopServicoDE\" = '5933', \"CfopServicoFE\" = '5933' Where \"Id\" = '{FiscalNatureza.Factory.VendaId()}'");
        }

        /// <summary>
        /// Empty, so rolling back keeps the updated CFOP values.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
