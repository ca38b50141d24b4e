/*
 * Schema migration that changes ImendesEnvio.TransacaoWebService from integer to text and adds a
 * non-null ConsultarImendes flag to Empresa; Down undoes both steps in reverse order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ConfiguracaoConsultarImendes : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column stays non-null across the change, and only its storage type moves from
            // integer to text.
            migrationBuilder.AlterColumn<string>(
                name: "TransacaoWebService",
                table: "ImendesEnvio",
                type: "text",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer",
                oldNullable: false);

            // The default of false gives existing Empresa rows a value, so the non-null column can
            // be added to a populated table.
            migrationBuilder.AddColumn<bool>(
                name: "ConsultarImendes",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ConsultarImendes",
                table: "Empresa");

            // Converting back to integer requires every stored TransacaoWebService value to be
            // readable as an integer.
            migrationBuilder.AlterColumn<int>(
                name: "TransacaoWebService",
                table: "ImendesEnvio",
                type: "integer",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "text");
        }
    }
}
