/*
 * Reverts a schema change: Down drops four tables, then turns two nullable VendaVeiculo string
 * columns back into text columns with no length limit.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AdicionaAutorizadosVeiculosMotoristas_Conveniados : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table discards its rows, so rolling back loses any data stored in these
            // four tables.
            migrationBuilder.DropTable(
                name: "ClienteConveniado");

            migrationBuilder.DropTable(
                name: "ClienteMotoristaAutorizado");

            migrationBuilder.DropTable(
                name: "ClienteProdutoPrecoEspecial");

            migrationBuilder.DropTable(
                name: "ClienteVeiculoAutorizado");

            // Placa was capped at 8 characters; the text type removes the cap, so existing values
            // fit unchanged.
            migrationBuilder.AlterColumn<string>(
                name: "Placa",
                table: "VendaVeiculo",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 8,
                oldNullable: true);

            // The same change for Inventario, which was capped at 40 characters.
            migrationBuilder.AlterColumn<string>(
                name: "Inventario",
                table: "VendaVeiculo",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 40,
                oldNullable: true);
        }
    }
}
