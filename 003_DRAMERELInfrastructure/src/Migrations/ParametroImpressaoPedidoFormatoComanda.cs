/*
 * Migration that adds a non-null print flag to Empresa, creates the ClienteTipo table, links
 * Cliente to it through a nullable foreign key, and sets ImprimirPedidoFinalizarVenda to true for
 * every Empresa row. Down drops the schema objects that Up creates.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240403224248_ParametroImpressaoPedidoFormatoComanda")]
    public partial class ParametroImpressaoPedidoFormatoComanda : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing Empresa rows need the default and start as
            // false.
            migrationBuilder.AddColumn<bool>(
                name: "PrevendaImprimirPedidoFormatoComanda",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Nullable, so existing Cliente rows stay valid with null before any ClienteTipo row
            // exists.
            migrationBuilder.AddColumn<Guid>(
                name: "ClienteTipoId",
                table: "Cliente",
                type: "uuid",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "ClienteTipo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeTipo = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClienteTipo", x => x.Id);
                });

            // Indexes the new foreign-key column for lookups and joins from Cliente to
            // ClienteTipo.
            migrationBuilder.CreateIndex(
                name: "IX_Cliente_ClienteTipoId",
                table: "Cliente",
                column: "ClienteTipoId");

            // Added only after both the referencing column and the ClienteTipo table exist; rows
            // holding null are not checked against ClienteTipo.
            migrationBuilder.AddForeignKey(
                name: "FK_Cliente_ClienteTipo_ClienteTipoId",
                table: "Cliente",
                column: "ClienteTipoId",
                principalTable: "ClienteTipo",
                principalColumn: "Id");

            // There is no WHERE clause, so every Empresa row is set to true, whatever value it
            // held before.
            migrationBuilder.Sql("UPDATE \"Empresa\" SET \"ImprimirPedidoFinalizarVenda\" = 'true'");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint goes first because ClienteTipo cannot be dropped while Cliente still
            // references it.
            migrationBuilder.DropForeignKey(
                name: "FK_Cliente_ClienteTipo_ClienteTipoId",
                table: "Cliente");

            migrationBuilder.DropTable(
                name: "ClienteTipo");

            migrationBuilder.DropIndex(
                name: "IX_Cliente_ClienteTipoId",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "PrevendaImprimirPedidoFormatoComanda",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "ClienteTipoId",
                table: "Cliente");
        }
    }
}
