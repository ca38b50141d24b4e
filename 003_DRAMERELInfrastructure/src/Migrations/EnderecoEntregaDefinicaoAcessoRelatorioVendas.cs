/*
 * An EF Core migration that adds the VendaEntrega table, tied to Venda by a cascading foreign key
 * and optionally to Cidade, and registers the sales-report access function through the
 * DefinicaoAcessoMigration helper. Down undoes both steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220621173928_EnderecoEntregaDefinicaoAcessoRelatorioVendas")]
    public partial class EnderecoEntregaDefinicaoAcessoRelatorioVendas : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Delivery address of a sale; VendaId is both the key and the link to the sale, so a
            // sale has at most one delivery. Street and number are the only mandatory parts.
            migrationBuilder.CreateTable(
                name: "VendaEntrega",
                columns: table => new
                {
                    VendaId = table.Column<Guid>(type: "uuid", nullable: false),
                    Logradouro = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Numero = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                    Complemento = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    Bairro = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    CidadeId = table.Column<Guid>(type: "uuid", nullable: true),
                    Cep = table.Column<string>(type: "character varying(9)", maxLength: 9, nullable: true),
                    Telefone = table.Column<string>(type: "character varying(15)", maxLength: 15, nullable: true),
                    Observacao = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: true)
                },
                constraints: table =>
                {
                    // Inserting a second delivery row for the same VendaId violates this key, so
                    // the database rejects it.
                    table.PrimaryKey("PK_VendaEntrega", x => x.VendaId);
                    // CidadeId is nullable, so an address without a city is allowed. No onDelete
                    // is given, so the default NoAction applies and deleting a city still
                    // referenced here is refused.
                    table.ForeignKey(
                        name: "FK_VendaEntrega_Cidade_CidadeId",
                        column: x => x.CidadeId,
                        principalTable: "Cidade",
                        principalColumn: "Id");
                    // Deleting a sale also deletes its delivery row, so the row never outlives its
                    // sale.
                    table.ForeignKey(
                        name: "FK_VendaEntrega_Venda_VendaId",
                        column: x => x.VendaId,
                        principalTable: "Venda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The primary key already indexes VendaId, so only CidadeId gets a separate index.
            migrationBuilder.CreateIndex(
                name: "IX_VendaEntrega_CidadeId",
                table: "VendaEntrega",
                column: "CidadeId");

            // Access function of the sales report.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.RelatorioVendas);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The function is removed before the table is dropped, the reverse of the order in Up.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.RelatorioVendas);

            // Dropping the table deletes all stored delivery addresses along with both foreign
            // keys and the CidadeId index.
            migrationBuilder.DropTable(
                name: "VendaEntrega");
        }
    }
}
