using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200207144130_PessoaEmailMaxLength5000")]
    public partial class PessoaEmailMaxLength5000 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Widening only: every stored address fits, and the column stays optional.
            migrationBuilder.AlterColumn<string>(
                name: "Email",
                table: "Pessoa",
                type: "character varying(5000)",
                maxLength: 5000,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(150)",
                oldMaxLength: 150,
                oldNullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Fails while any address is longer than 150 characters.
            migrationBuilder.AlterColumn<string>(
                name: "Email",
                table: "Pessoa",
                type: "character varying(150)",
                maxLength: 150,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(5000)",
                oldMaxLength: 5000,
                oldNullable: true);
        }
    }
}
