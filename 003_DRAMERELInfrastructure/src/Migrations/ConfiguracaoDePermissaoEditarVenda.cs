namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220719171822_ConfiguracaoDePermissaoEditarVenda")]
    public partial class ConfiguracaoDePermissaoEditarVenda : Migration
    {
        /// <summary>
        /// Company setting that allows a finished sale to be edited; existing companies start
        /// with it off.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "PermiteEditarVenda",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PermiteEditarVenda",
                table: "Empresa");
        }
    }
}
