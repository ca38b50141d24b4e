#pragma warning disable 1591

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ConfiguracaoManifestoConfirmacaoOperacaoSalvarXml : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>("RegistrarXmlAoConfirmarOperacaoManifesto", "Empresa", "boolean", nullable: false, defaultValue: false);

            migrationBuilder.CreateTable("ManifestacaoUltimoStatus", table => new { ChaveAcesso = table.Column<string>("text", nullable: false), Status = table.Column<int>("integer", nullable: false) }, null, table =>
            {
            table.PrimaryKey("PK_ManifestacaoUltimoStatus", x => x.ChaveAcesso);
            }, null);
        }

        protected override void Down(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable("ManifestacaoUltimoStatus", null);

            migrationBuilder.DropColumn("RegistrarXmlAoConfirmarOperacaoManifesto", "Empresa", null);
        }
    }
}
#pragma warning restore 1591
