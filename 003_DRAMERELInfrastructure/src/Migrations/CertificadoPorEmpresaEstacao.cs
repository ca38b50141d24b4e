using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class CertificadoPorEmpresaEstacao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The table must exist before the data copy below.
            migrationBuilder.CreateTable(
                name: "EstacaoCertificadoEmpresa",
                columns: table => new
                {
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    EstacaoId = table.Column<Guid>(type: "uuid", nullable: false),
                    CertificadoSenha = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    CertificadoSerialNumber = table.Column<string>(type: "character varying(300)", maxLength: 300, nullable: false)
                },
                constraints: table =>
                {
                    // One certificate per station and company; deleting either removes the row.
                    table.PrimaryKey("PK_EstacaoCertificadoEmpresa", x => new { x.EstacaoId, x.EmpresaId });
                    table.ForeignKey(
                        name: "FK_EstacaoCertificadoEmpresa_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_EstacaoCertificadoEmpresa_Estacao_EstacaoId",
                        column: x => x.EstacaoId,
                        principalTable: "Estacao",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_EstacaoCertificadoEmpresa_EmpresaId",
                table: "EstacaoCertificadoEmpresa",
                column: "EmpresaId");

            // Copies every station that already has a certificate serial number, taking the
            // company from the station's Caixa. Stations whose CaixaId matches no Caixa row are
            // left out by the inner join. The NOT NULL filter keeps rows out that would carry a
            // null in the required serial-number column.
            migrationBuilder.Sql("INSERT INTO \"EstacaoCertificadoEmpresa\" (\"EstacaoId\", \"EmpresaId\", \"CertificadoSerialNumber\", \"CertificadoSenha\") SELECT E.\"Id\", C.\"EmpresaId\", E.\"CertificadoSerialNumber\", E.\"CertificadoSenha\" FROM \"Estacao\" AS E INNER JOIN \"Caixa\" AS C On E.\"CaixaId\" = C.\"Id\" WHERE NOT E.\"CertificadoSerialNumber\" IS NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also discards any rows added after Up ran.
            migrationBuilder.DropTable(
                name: "EstacaoCertificadoEmpresa");
        }
    }
}
