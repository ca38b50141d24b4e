/*
 * Schema change applied through Entity Framework Core migrations: Up adds one optional text column
 * to VendaVeiculo and five required columns (four bool, one int) to Cliente, and Down drops
 * exactly those six columns to undo it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class IdentificacaoVeiculoNoCliente : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in VendaVeiculo simply get null here and no default value
            // is needed.
            migrationBuilder.AddColumn<string>(
                name: "Placa",
                table: "VendaVeiculo",
                nullable: true);

            // A required column needs a default so that existing Cliente rows can be filled in
            // when it is added; each of these flags starts as false for them.
            migrationBuilder.AddColumn<bool>(
                name: "ExigeInventario",
                table: "Cliente",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "ExigeKm",
                table: "Cliente",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "ExigeMotorista",
                table: "Cliente",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "ExigePlaca",
                table: "Cliente",
                nullable: false,
                defaultValue: false);

            // The same rule holds for the int column: existing rows receive 0.
            migrationBuilder.AddColumn<int>(
                name: "LimiteAtrazo",
                table: "Cliente",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Dropping a column discards its stored values, so running Down and then Up again leaves
        /// Placa null and the Cliente columns back at false or 0.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Placa",
                table: "VendaVeiculo");

            migrationBuilder.DropColumn(
                name: "ExigeInventario",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ExigeKm",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ExigeMotorista",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ExigePlaca",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "LimiteAtrazo",
                table: "Cliente");
        }
    }
}
