/*
 * Entity Framework Core migration that adds the UrlConsultaCadastro column to the FiscalUrl table
 * when applied, and removes it again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230923132211_UrlConsultaCnpjNfe")]
    public partial class UrlConsultaCnpjNfe : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so rows already in FiscalUrl get NULL and need no default
            // value.
            migrationBuilder.AddColumn<string>(
                name: "UrlConsultaCadastro",
                table: "FiscalUrl",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the column, and any URLs stored in it are lost.
            migrationBuilder.DropColumn(
                name: "UrlConsultaCadastro",
                table: "FiscalUrl");
        }
    }
}
