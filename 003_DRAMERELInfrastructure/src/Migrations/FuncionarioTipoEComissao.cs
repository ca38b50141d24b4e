using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230823190334_FuncionarioTipoEComissao")]
    public partial class FuncionarioTipoEComissao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Employee types, each with its own commission per product.
            migrationBuilder.CreateTable(
                name: "FuncionarioTipo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeTipo = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Ativo = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FuncionarioTipo", x => x.Id);
                });

            migrationBuilder.AddColumn<Guid>(
                name: "FuncionarioTipoId",
                table: "Funcionario",
                type: "uuid",
                nullable: true);

            // Default commission percentages of products and product groups; 0 for existing rows.
            migrationBuilder.AddColumn<decimal>(
                name: "PorcentagemComissao",
                table: "Produto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "PorcentagemComissao",
                table: "ProdutoGrupo",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.CreateTable(
                name: "ProdutoComissaoFuncionarioTipo",
                columns: table => new
                {
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    FuncionarioTipoId = table.Column<Guid>(type: "uuid", nullable: false),
                    TipoComissao = table.Column<int>(type: "integer", nullable: false),
                    Comissao = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoComissaoFuncionarioTipo", x => new { x.ProdutoId, x.FuncionarioTipoId });
                    table.ForeignKey(
                        name: "FK_ProdutoComissaoFuncionarioTipo_FuncionarioTipo_FuncionarioT~",
                        column: x => x.FuncionarioTipoId,
                        principalTable: "FuncionarioTipo",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ProdutoComissaoFuncionarioTipo_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Funcionario_FuncionarioTipoId",
                table: "Funcionario",
                column: "FuncionarioTipoId");

            migrationBuilder.CreateIndex(
                name: "IX_ProdutoComissaoFuncionarioTipo_FuncionarioTipoId",
                table: "ProdutoComissaoFuncionarioTipo",
                column: "FuncionarioTipoId");

            migrationBuilder.AddForeignKey(
                name: "FK_Funcionario_FuncionarioTipo_FuncionarioTipoId",
                table: "Funcionario",
                column: "FuncionarioTipoId",
                principalTable: "FuncionarioTipo",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Funcionario_FuncionarioTipo_FuncionarioTipoId",
                table: "Funcionario");

            migrationBuilder.DropTable(
                name: "ProdutoComissaoFuncionarioTipo");

            migrationBuilder.DropTable(
                name: "FuncionarioTipo");

            migrationBuilder.DropIndex(
                name: "IX_Funcionario_FuncionarioTipoId",
                table: "Funcionario");

            migrationBuilder.DropColumn(
                name: "FuncionarioTipoId",
                table: "Funcionario");

            migrationBuilder.DropColumn(
                name: "PorcentagemComissao",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "PorcentagemComissao",
                table: "ProdutoGrupo");
        }
    }
}
