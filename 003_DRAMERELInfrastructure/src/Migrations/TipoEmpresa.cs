/*
 * Moves the schema to the model in the paired snapshot. Up changes two Empresa columns, adds a
 * required TipoEmpresa column, and creates two child tables. Each child table uses its parent's id
 * as both primary key and foreign key, with cascade delete. Down undoes these steps in reverse
 * order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class TipoEmpresa : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only sets a database default of 2. Existing JurosDemora values stay as they are, and
            // only inserts that leave the column out get 2.
            migrationBuilder.AlterColumn<decimal>(
                name: "JurosDemora",
                table: "Empresa",
                nullable: false,
                defaultValue: 2m,
                oldClrType: typeof(decimal));

            // Makes the column NOT NULL with at most 200 characters. No fill value is given, so
            // this step fails if any Empresa row still holds null or a longer value.
            migrationBuilder.AlterColumn<string>(
                name: "Identificacao",
                table: "Empresa",
                nullable: false,
                maxLength: 200,
                oldClrType: typeof(string),
                oldNullable: true);

            // The default of 1 is needed because the column is NOT NULL. It fills every Empresa
            // row that already exists.
            migrationBuilder.AddColumn<int>(
                name: "TipoEmpresa",
                table: "Empresa",
                nullable: false,
                defaultValue: 1);

            // A free note on a receivable, and the vehicle data (mileage, driver, inventory) of a sale.
            migrationBuilder.CreateTable(
                name: "FinanceiroValorObservacao",
                columns: table => new
                {
                    FinanceiroValorId = table.Column<Guid>(type: "uuid", nullable: false),
                    Observacao = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false)
                },
                constraints: table =>
                {
                    // The key is the foreign key itself, so each FinanceiroValor has at most one
                    // observation row.
                    table.PrimaryKey("PK_FinanceiroValorObservacao", x => x.FinanceiroValorId);
                    table.ForeignKey(
                        name: "FK_FinanceiroValorObservacao_FinanceiroValor_FinanceiroValorId",
                        column: x => x.FinanceiroValorId,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "VendaVeiculo",
                columns: table => new
                {
                    VendaId = table.Column<Guid>(type: "uuid", nullable: false),
                    Inventario = table.Column<string>(type: "text", nullable: true),
                    Km = table.Column<long>(type: "bigint", nullable: false),
                    Motorista = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true)
                },
                constraints: table =>
                {
                    // As with the observation table, each Venda has at most one vehicle row. Km is
                    // required, and Inventario is unbounded text.
                    table.PrimaryKey("PK_VendaVeiculo", x => x.VendaId);
                    table.ForeignKey(
                        name: "FK_VendaVeiculo_Venda_VendaId",
                        column: x => x.VendaId,
                        principalTable: "Venda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <summary>
        /// Drops the new tables and column first, then restores the old column shapes.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "FinanceiroValorObservacao");

            migrationBuilder.DropTable(
                name: "VendaVeiculo");

            migrationBuilder.DropColumn(
                name: "TipoEmpresa",
                table: "Empresa");

            migrationBuilder.AlterColumn<decimal>(
                name: "JurosDemora",
                table: "Empresa",
                nullable: false,
                oldClrType: typeof(decimal),
                oldDefaultValue: 2m);

            // Allows nulls again and removes the 200-character limit.
            migrationBuilder.AlterColumn<string>(
                name: "Identificacao",
                table: "Empresa",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 200);
        }
    }
}
