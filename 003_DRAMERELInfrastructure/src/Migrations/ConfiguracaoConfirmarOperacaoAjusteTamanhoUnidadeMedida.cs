/*
 * An Entity Framework Core migration for a PostgreSQL-typed schema. Up adds a company-level
 * confirmation flag, widens the purchase-item unit column from 4 to 6 characters, and creates
 * ProdutoDralenix, which maps a company and product pair to a string identifier. Down reverses the
 * three changes.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ConfiguracaoConfirmarOperacaoAjusteTamanhoUnidadeMedida : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, existing Empresa rows are filled with the
            // default true.
            migrationBuilder.AddColumn<bool>(
                name: "ConfirmarOperacaoFinalizarCompra",
                table: "Empresa",
                nullable: false,
                defaultValue: true);

            // Widening from varchar(4) to varchar(6) keeps all stored values and their nulls.
            migrationBuilder.AlterColumn<string>(
                name: "Unidade",
                table: "CompraProduto",
                maxLength: 6,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(4)",
                oldMaxLength: 4,
                oldNullable: true);

            // The key is the surrogate Id alone, so nothing here stops two rows from sharing the
            // same EmpresaId and ProdutoId.
            migrationBuilder.CreateTable(
                name: "ProdutoDralenix",
                columns: table => new
                {
                    EmpresaId = table.Column<byte>(nullable: false),
                    ProdutoId = table.Column<Guid>(nullable: false),
                    ProdutoDralenixId = table.Column<string>(nullable: false),
                    Id = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoDralenix", x => x.Id);
                    // Deleting an Empresa also deletes its ProdutoDralenix rows.
                    table.ForeignKey(
                        name: "FK_ProdutoDralenix_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Produto likewise removes its ProdutoDralenix rows.
                    table.ForeignKey(
                        name: "FK_ProdutoDralenix_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each foreign-key column gets its own non-unique index, which supports lookups and
            // the cascading deletes.
            migrationBuilder.CreateIndex(
                name: "IX_ProdutoDralenix_EmpresaId",
                table: "ProdutoDralenix",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_ProdutoDralenix_ProdutoId",
                table: "ProdutoDralenix",
                column: "ProdutoId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its indexes and foreign keys.
            migrationBuilder.DropTable(
                name: "ProdutoDralenix");

            migrationBuilder.DropColumn(
                name: "ConfirmarOperacaoFinalizarCompra",
                table: "Empresa");

            // Narrowing back to four characters needs every stored Unidade to fit, or the database
            // rejects the change.
            migrationBuilder.AlterColumn<string>(
                name: "Unidade",
                table: "CompraProduto",
                type: "character varying(4)",
                maxLength: 4,
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 6,
                oldNullable: true);
        }
    }
}
