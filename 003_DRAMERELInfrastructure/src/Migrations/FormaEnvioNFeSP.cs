/*
 * Data-only migration: Up sets FormaEnvio to 1 on every FiscalUrl row with Uf SP and Modelo 55,
 * without changing the schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations;

/// <inheritdoc />
public partial class FormaEnvioNFeSP : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Identifiers are double-quoted so the database matches their exact mixed-case names.
        migrationBuilder.Sql(@"UPDATE ""FiscalUrl"" SET ""FormaEnvio"" = 1 WHERE ""Uf"" = 'SP' AND ""Modelo"" = '55'");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {

    }
}
