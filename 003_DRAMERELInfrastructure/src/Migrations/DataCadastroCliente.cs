/*
 * An Entity Framework Core migration for DRAMERELContext that adds a required DataCadastro
 * timestamp column to Cliente and removes it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200110180625_DataCadastroCliente")]
    public partial class DataCadastroCliente : Migration
    {
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows take this fixed default; without it,
            // adding the column to a populated table would fail.
            migrationBuilder.AddColumn<DateTime>(
                name: "DataCadastro",
                table: "Cliente",
                type: "timestamp without time zone",
                nullable: false,
                defaultValue: new DateTime(2020, 1, 10, 0, 0, 0, 0, DateTimeKind.Unspecified));
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards stored DataCadastro values; reapplying Up resets them to the
            // default.
            migrationBuilder.DropColumn(
                name: "DataCadastro",
                table: "Cliente");
        }
    }
}
