/*
 * Schema migration for DRAMERELContext. Up renames the FiscalProduto column ReducaoBaseCalculoIcms
 * to BaseCalculoIcms, creates a Contadores table linked to Pessoa, and creates a ContadorEmpresa
 * table linking Contadores rows to Empresa rows, with an index on each of the two foreign keys
 * that the primary keys don't cover. Down undoes these steps in reverse order, and the rename
 * keeps the column's existing values.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200304033858_Contador")]
    public partial class Contador : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "ReducaoBaseCalculoIcms",
                table: "FiscalProduto",
                newName: "BaseCalculoIcms");

            // Only Id and Crc are required; PessoaId and Cnpj may be null, so a row can exist
            // without a linked Pessoa.
            migrationBuilder.CreateTable(
                name: "Contadores",
                columns: table => new
                {
                    Id = table.Column<System.Guid>(nullable: false),
                    PessoaId = table.Column<System.Guid>(nullable: true),
                    Cnpj = table.Column<string>(maxLength: 14, nullable: true),
                    Crc = table.Column<string>(maxLength: 20, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Contadores", x => x.Id);
                    // Restrict blocks deleting a Pessoa row while any Contadores row still
                    // references it.
                    table.ForeignKey(
                        name: "FK_Contadores_Pessoa_PessoaId",
                        column: x => x.PessoaId,
                        principalTable: "Pessoa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });            

            // This table must come after Contadores, because its foreign key points there.
            migrationBuilder.CreateTable(
                name: "ContadorEmpresa",
                columns: table => new
                {
                    ContadorId = table.Column<System.Guid>(nullable: false),
                    EmpresaId = table.Column<byte>(nullable: false)
                },
                constraints: table =>
                {
                    // The key is EmpresaId alone, so each Empresa row links to at most one
                    // Contadores row, while one Contadores row may link to many Empresa rows.
                    table.PrimaryKey("PK_ContadorEmpresa", x => x.EmpresaId);
                    // Deleting a Contadores row also removes its ContadorEmpresa rows.
                    table.ForeignKey(
                        name: "FK_ContadorEmpresa_Contadores_ContadorId",
                        column: x => x.ContadorId,
                        principalTable: "Contadores",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting an Empresa row likewise removes its link row.
                    table.ForeignKey(
                        name: "FK_ContadorEmpresa_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ContadorId is not part of the primary key, so it gets its own index.
            migrationBuilder.CreateIndex(
                name: "IX_ContadorEmpresa_ContadorId",
                table: "ContadorEmpresa",
                column: "ContadorId");

            migrationBuilder.CreateIndex(
                name: "IX_Contadores_PessoaId",
                table: "Contadores",
                column: "PessoaId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The link table is dropped first, since dropping Contadores while ContadorEmpresa
            // still references it would fail on the foreign key.
            migrationBuilder.DropTable(
                name: "ContadorEmpresa");

            migrationBuilder.DropTable(
                name: "Contadores");

            migrationBuilder.RenameColumn(
                name: "BaseCalculoIcms",
                table: "FiscalProduto",
                newName: "ReducaoBaseCalculoIcms");
        }
    }
}
