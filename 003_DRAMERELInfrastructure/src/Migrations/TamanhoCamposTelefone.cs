/*
 * An Entity Framework Core migration for PostgreSQL that changes the Telefone, Celular and Fax
 * columns of table Pessoa from character varying(15) to character varying(25), and changes them
 * back on rollback. Applying the migration runs Up, and reverting it runs Down. The attributes
 * bind the migration to DRAMERELContext and give it the identifier that sets its place in the
 * migration order. Nullability is left as it was.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230617102440_TamanhoCamposTelefone")]
    public partial class TamanhoCamposTelefone : Migration
    {
        /// <summary>
        /// Holds no state; the migration's work happens only in Up and Down.
        /// </summary>
        public TamanhoCamposTelefone()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Phone numbers of people grow from 15 to 25 characters, room for formatted numbers
            // with area and country codes.
            migrationBuilder.AlterColumn<string>(
                name: "Telefone",
                table: "Pessoa",
                type: "character varying(25)",
                maxLength: 25,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(15)",
                oldMaxLength: 15,
                oldNullable: true);

            // Celular gets the same widening; the old* arguments restate the previous type so the
            // generated ALTER matches the column as it stands.
            migrationBuilder.AlterColumn<string>(
                name: "Celular",
                table: "Pessoa",
                type: "character varying(25)",
                maxLength: 25,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(15)",
                oldMaxLength: 15,
                oldNullable: true);

            // Fax is the last of the three columns; widening varchar keeps every stored value and
            // null as is.
            migrationBuilder.AlterColumn<string>(
                name: "Fax",
                table: "Pessoa",
                type: "character varying(25)",
                maxLength: 25,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(15)",
                oldMaxLength: 15,
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Narrowing back to 15 fails in PostgreSQL if any stored value is longer, such as a
            // 20-character number saved after Up.
            migrationBuilder.AlterColumn<string>(
                name: "Telefone",
                table: "Pessoa",
                type: "character varying(15)",
                maxLength: 15,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(25)",
                oldMaxLength: 25,
                oldNullable: true);

            // Celular is reverted with the same 25-to-15 change and the same risk of failure.
            migrationBuilder.AlterColumn<string>(
                name: "Celular",
                table: "Pessoa",
                type: "character varying(15)",
                maxLength: 15,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(25)",
                oldMaxLength: 25,
                oldNullable: true);

            // Fax is reverted last, which restores all three columns to their state before Up.
            migrationBuilder.AlterColumn<string>(
                name: "Fax",
                table: "Pessoa",
                type: "character varying(15)",
                maxLength: 15,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(25)",
                oldMaxLength: 25,
                oldNullable: true);
        }
    }
}
