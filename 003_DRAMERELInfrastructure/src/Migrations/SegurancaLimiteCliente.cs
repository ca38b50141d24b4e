/*
 * Schema migration: Up drops LimiteAtrazo from Cliente, adds CarenciaAtraso to Empresa and adds
 * BloquearAtraso to Cliente. Down reverses all three.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200114213827_SegurancaLimiteCliente")]
    public partial class SegurancaLimiteCliente : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing LimiteAtrazo values are discarded, and Down does not restore them.
            migrationBuilder.DropColumn("LimiteAtrazo", "Cliente");

            // The default fills existing rows, since the column is added as non-nullable.
            migrationBuilder.AddColumn<int>("CarenciaAtraso", "Empresa", defaultValue: 0);

            migrationBuilder.AddColumn<bool>("BloquearAtraso", "Cliente", defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn("CarenciaAtraso", "Empresa");

            migrationBuilder.DropColumn("BloquearAtraso", "Cliente");

            // Recreated with type integer and every row set to 0.
            migrationBuilder.AddColumn<int>("LimiteAtrazo", "Cliente", "integer", defaultValue: 0);
        }
    }
}
