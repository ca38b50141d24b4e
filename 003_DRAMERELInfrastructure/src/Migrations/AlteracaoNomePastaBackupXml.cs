/*
 * Renames the Empresa table's PastaBackupXmlCompra column to PastaBackupXml, and Down undoes it by
 * dropping PastaBackupXml and adding PastaBackupXmlCompra again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AlteracaoNomePastaBackupXml : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old column is renamed, so existing folder values are carried over to
            // PastaBackupXml.
            migrationBuilder.RenameColumn(
                name: "PastaBackupXmlCompra",
                table: "Empresa",
                newName: "PastaBackupXml");
        }

        /// <summary>
        /// Down does not rename back, so the restored column starts out null for every row.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PastaBackupXml",
                table: "Empresa");

            // The restored column is nullable text, so existing rows can be left null.
            migrationBuilder.AddColumn<string>(
                name: "PastaBackupXmlCompra",
                table: "Empresa",
                type: "text",
                nullable: true);
        }
    }
}
