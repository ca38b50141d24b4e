namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    [DbContext(typeof(DRAMERELContext))]
    [Migration("20241202132704_ConfiguracaoProcuraCadastrosPorcentagem")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("System.Reflection", "CA1711:um identificador não deve ter um sufixo incorreto", Justification = "O nome da migração somente deve ser alterado em caso de necessidade.")]
    public partial class ConfiguracaoProcuraCadastrosPorcentagem : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "ProcuraCadastrosPorcentagem",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ProcuraCadastrosPorcentagem",
                table: "Empresa");
        }
    }
}
