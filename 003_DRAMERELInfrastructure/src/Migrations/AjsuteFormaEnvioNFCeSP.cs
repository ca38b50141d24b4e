/*
 * EF Core migration whose Up sets FormaEnvio to 1 on FiscalUrl rows with Modelo '65' and Uf 'SP';
 * Down is empty, so reverting it keeps the new values.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class AjsuteFormaEnvioNFCeSP : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Double-quoted identifiers keep the mixed-case table and column names exactly as
            // written.
            migrationBuilder.Sql("Update \"FiscalUrl\" SET \"FormaEnvio\" = 1 WHERE \"Modelo\" = '65' And \"Uf\" = 'SP'");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            
        }

    }
}
