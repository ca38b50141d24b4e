/*
 * Entity Framework Core migration that adds a required integer column Tipo_Cor to the
 * FuncionarioTurmas table in the DRAMEREL schema. Down drops that column again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230823190334_FuncionarioTipoEComissao")]
    public partial class FuncionarioTipoEComissao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a value; the default of 0 fills
            // them when the column is added.
            migrationBuilder.AddColumn<int>(
                name: "Tipo_Cor",
                schema: "DRAMEREL",
                table: "FuncionarioTurmas",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values. Reapplying Up resets every row to 0.
            migrationBuilder.DropColumn(
                name: "Tipo_Cor",
                schema: "DRAMEREL",
                table: "FuncionarioTurmas");
        }
    }
}
