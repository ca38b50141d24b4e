/*
 * Adds five Tef-related settings columns to the Estacao table when applied, and drops the same
 * five when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
namespace DRAMEREL.Infrastructure.Migrations;

[DbContext(typeof(DRAMERELContext))]
[Migration("20211005122337_ConfigTefEstacao")]
public partial class ConfigTefEstacao:Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The non-nullable int columns take defaultValue 0 so rows already in Estacao get a value
        // when the column is added, instead of the NOT NULL column having no value for them.
        migrationBuilder.AddColumn<int>(name: "TefIdEmpresa",table: "Estacao", nullable: false, defaultValue: 0);
        migrationBuilder.AddColumn<int>(name: "TefIdFilial", table: "Estacao", nullable: false, defaultValue: 0);
        migrationBuilder.AddColumn<string>(name: "TefIpServidor", table: "Estacao",maxLength:15, nullable: true);
        migrationBuilder.AddColumn<int>(name: "TefPortaPinpad", table: "Estacao", nullable: false, defaultValue: 0);
        migrationBuilder.AddColumn<int>(name: "TipoTef", table: "Estacao", nullable: false, defaultValue: 0);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Rollback discards whatever values were stored in these columns, so re-applying Up resets
        // them to 0 or null.
        migrationBuilder.DropColumn(name: "TefIdEmpresa", table: "Estacao");
        migrationBuilder.DropColumn(name: "TefIdFilial", table: "Estacao");
        migrationBuilder.DropColumn(name: "TefIpServidor", table: "Estacao");
        migrationBuilder.DropColumn(name: "TefPortaPinpad", table: "Estacao");
        migrationBuilder.DropColumn(name: "TipoTef", table: "Estacao");
    }
}
