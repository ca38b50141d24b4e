/*
 * Adds a required timestamp column to the Empresa table on upgrade and removes it on rollback.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{

    public partial class AdicionaDataUltimoEnvioArquivosEscritorio : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing Empresa rows get the fixed default value.
            // The "timestamp without time zone" type stores no offset, so the Local kind of that
            // default is not kept.
            migrationBuilder.AddColumn<DateTime>(
                name: "DataUltimoEnvioArquivosEscritorio",
                table: "Empresa",
                type: "timestamp without time zone",
                nullable: false,
                defaultValue: new DateTime(2021, 11, 19, 0, 0, 0, 0, DateTimeKind.Local));
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored value, so reapplying Up restores only the
            // default.
            migrationBuilder.DropColumn(
                name: "DataUltimoEnvioArquivosEscritorio",
                table: "Empresa");
        }

    }
}
