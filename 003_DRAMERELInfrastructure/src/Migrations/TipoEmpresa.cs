using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class TipoEmpresa : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default 2 applies only to later inserts; stored values stay.
            migrationBuilder.AlterColumn<decimal>(
                name: "JurosDemora",
                table: "Empresa",
                nullable: false,
                defaultValue: 2m,
                oldClrType: typeof(decimal));

            // Existing Empresa rows need a non-null Identificacao of at most 200 characters, or
            // this alter fails.
            migrationBuilder.AlterColumn<string>(
                name: "Identificacao",
                table: "Empresa",
                nullable: false,
                maxLength: 200,
                oldClrType: typeof(string),
                oldNullable: true);

            // Non-null with default 1, so every existing Empresa row gets 1.
            migrationBuilder.AddColumn<int>(
                name: "TipoEmpresa",
                table: "Empresa",
                nullable: false,
                defaultValue: 1);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Stored TipoEmpresa values are lost; rerunning Up sets all rows to 1.
            migrationBuilder.DropColumn(
                name: "TipoEmpresa",
                table: "Empresa");

            migrationBuilder.AlterColumn<decimal>(
                name: "JurosDemora",
                table: "Empresa",
                nullable: false,
                oldClrType: typeof(decimal),
                oldDefaultValue: 2m);

            migrationBuilder.AlterColumn<string>(
                name: "Identificacao",
                table: "Empresa",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 200);
        }
    }
}
