using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class InformacaoTransportadoraNotaFiscal
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "FiscalTransportadora");

            migrationBuilder.DropTable(
                name: "FiscalTransportadoraVeiculo");

            migrationBuilder.DropTable(
                name: "FiscalTransportadoraVolumeLacre");

            migrationBuilder.DropTable(
                name: "FiscalTranspotarodaVeiculo");
        }
    }
}
