/*
 * Updates the QR code URL on existing Goiás model 65 rows of the FiscalUrl table with raw SQL, one
 * statement for Ambiente 1 and one for Ambiente 2; the empty Down leaves those values in place.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250902203825_UrlQrCodeConsultaGO")]
    public partial class UrlQrCodeConsultaGO : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only rows with Modelo '65', Uf 'GO' and Ambiente 1 change; if none match, nothing is
            // inserted.
            migrationBuilder.Sql(
                """
                Update "FiscalUrl" SET "UrlQrcode" = 'https://nfeweb.sefaz.go.gov.br/nfeweb/sites/nfce/danfeNFCe' Where "Modelo" = '65' And "Uf" = 'GO' And "Ambiente" = 1
                """
                ,
                suppressTransaction: false
            );

            // Same filter with Ambiente 2, which gets its own URL.
            migrationBuilder.Sql(
                """
                Update "FiscalUrl" SET "UrlQrcode" = 'https://nfewebhomolog.sefaz.go.gov.br/nfeweb/sites/nfce/danfeNFCe' Where "Modelo" = '65' And "Uf" = 'GO' And "Ambiente" = 2
                """
                ,
                suppressTransaction: false
            );
        }
        /// <summary>
        /// Rolling back does not restore the previous URLs.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
    
}
