using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201026105920_FornecedorConfidencial")]
    public partial class FornecedorConfidencial : Migration
    {
        /// <summary>
        /// A supplier can be marked confidential for a company: one row per supplier and company.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "FornecedorConfidencial",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FornecedorId = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FornecedorConfidencial", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FornecedorConfidencial_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_FornecedorConfidencial_Fornecedor_FornecedorId",
                        column: x => x.FornecedorId,
                        principalTable: "Fornecedor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_FornecedorConfidencial_EmpresaId",
                table: "FornecedorConfidencial",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_FornecedorConfidencial_FornecedorId",
                table: "FornecedorConfidencial",
                column: "FornecedorId");

            // Its entry in the access definitions.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosFornecedorConfidencial);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosFornecedorConfidencial);

            migrationBuilder.DropTable(
                name: "FornecedorConfidencial");
        }
    }
}
