/*
 * EF Core migration that widens the nullable TefIpServidor column of Estacao from 15 to 30
 * characters and adds a required integer TefPdv column, while Down drops TefPdv and narrows
 * TefIpServidor back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;


namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ConfiguracaoTefPdvEstacao : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {

            migrationBuilder.AlterColumn<string>(
                name: "TefIpServidor",
                table: "Estacao",
                maxLength: 30,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(15)",
                oldMaxLength: 15,
                oldNullable: true);

            // Existing rows need a value for this non-nullable column, so they receive the default
            // 0.
            migrationBuilder.AddColumn<int>(
                name: "TefPdv",
                table: "Estacao",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "TefPdv",
                table: "Estacao");

            // Values longer than 15 characters written after Up don't fit the restored type, so
            // this step can fail on such rows.
            migrationBuilder.AlterColumn<string>(
                name: "TefIpServidor",
                table: "Estacao",
                type: "character varying(15)",
                maxLength: 15,
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 30,
                oldNullable: true);
        }
    }
}
