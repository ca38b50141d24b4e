/*
 * Adds a non-null DataCadastro column to Empresa and backfills it with each company's earliest
 * Lancamento date; Down removes the column.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ParametrosLicencaEmpresa : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, existing rows first receive the year-1 DateTime
            // default.
            migrationBuilder.AddColumn<DateTime>(
                name: "DataCadastro",
                table: "Empresa",
                type: "timestamp without time zone",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            // Runs after AddColumn and takes MIN(DataLancamento) per EmpresaId; companies with no
            // Lancamento rows keep the year-1 default.
            migrationBuilder.Sql(@"UPDATE ""Empresa"" SET ""DataCadastro"" = C.""DataLancamento"" FROM (SELECT ""EmpresaId"", Min(""DataLancamento"") AS ""DataLancamento"" From ""Lancamento"" Group By ""EmpresaId"") AS C Where ""Empresa"".""Id"" = C.""EmpresaId""");

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards the backfilled dates; reapplying Up recomputes them from
            // Lancamento.
            migrationBuilder.DropColumn(
                name: "DataCadastro",
                table: "Empresa");
        }
    }
}
