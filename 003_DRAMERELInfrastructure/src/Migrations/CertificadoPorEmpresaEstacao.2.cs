/*
 * Migration step that adds a many-to-many link table between the Estacao and Empresa tables,
 * managed by EF Core for DRAMERELContext. Up creates the table with two integer columns that form
 * both its key and its links to the two parent tables.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations;

/// <inheritdoc />
[DbContext(typeof(DRAMERELContext))]
[Migration("20230926174828_CertificadoPorEmpresaEstacao")]
public partial class CertificadoPorEmpresaEstacao : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The table has no surrogate Id; each row is just one station–company pairing.
        migrationBuilder.CreateTable(
            name: "EstacaoCertificadoEmpresa",
            columns: table => new
            {
                EmpresaId = table.Column<int>(type: "integer", nullable: false),
                EstacaoId = table.Column<int>(type: "integer", nullable: false)
            },
            constraints: table =>
            {
                // The composite key keeps each station–company pair unique, and its column order
                // puts EstacaoId first.
                table.PrimaryKey("PK_EstacaoCertificadoEmpresa", x => new { x.EstacaoId, x.EmpresaId });
                // Cascade means deleting an Empresa row also deletes every link row that points to
                // it.
                table.ForeignKey(
                    name: "FK_EstacaoCertificadoEmpresa_Empresa_EmpresaId",
                    column: x => x.EmpresaId,
                    principalTable: "Empresa",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                // Likewise, deleting an Estacao removes all its link rows rather than being
                // blocked by them.
                table.ForeignKey(
                    name: "FK_EstacaoCertificadoEmpresa_Estacao_EstacaoId",
                    column: x => x.EstacaoId,
                    principalTable: "Estacao",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });
    }
}
