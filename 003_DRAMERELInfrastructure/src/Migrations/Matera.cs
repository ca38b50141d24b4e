/*
 * Adds two nullable text columns, MateraSecret and MateraToken, to the Empresa table in Up, and
 * Down drops the same two columns to restore the prior schema.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable CA1861 // Avoid constant arrays as arguments

namespace DRAMEREL.Infrastructure.Migrations;

/// <inheritdoc />
  public partial class Matera : Migration
  {
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
      // Nullable, so existing Empresa rows receive null and no default value is needed.
      migrationBuilder.AddColumn<string>(
          name: "MateraSecret",
          table: "Empresa",
          type: "text",
          nullable: true);

      // Same shape as the column above.
      migrationBuilder.AddColumn<string>(
          name: "MateraToken",
          table: "Empresa",
          type: "text",
          nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
      // Dropping these columns discards any values stored in them since Up ran.
      migrationBuilder.DropColumn(
          name: "MateraSecret",
          table: "Empresa");

      migrationBuilder.DropColumn(
          name: "MateraToken",
          table: "Empresa");
    }
}
