using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230427154357_AjustesCaixa")]
    public partial class AjustesCaixa : Migration
    {
        /// <summary>
        /// Registers become rows of their own (Caixa, one per company and kind) instead of the
        /// TipoCaixa number on each opening: 1 was the ordinary register, 2 the safe ("COFRE"),
        /// which is now the register marked Principal.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "Caixa",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    Descricao = table.Column<string>(type: "text", nullable: false),
                    Principal = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Caixa", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Caixa_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.AddColumn<Guid>(
                name: "CaixaId",
                table: "CaixaAbertura",
                type: "uuid",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Caixa_EmpresaId",
                table: "Caixa",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_CaixaAbertura_CaixaId",
                table: "CaixaAbertura",
                column: "CaixaId");

            migrationBuilder.AddForeignKey(
                name: "FK_CaixaAbertura_Caixa_CaixaId",
                table: "CaixaAbertura",
                column: "CaixaId",
                principalTable: "Caixa",
                principalColumn: "Id");

            // Every existing company gets the two registers a new company gets: "CAIXA 01" and
            // the safe "COFRE"; each opening is then linked to the one its TipoCaixa named.
            migrationBuilder.Sql("INSERT INTO \"Caixa\" (\"Id\", \"EmpresaId\", \"Descricao\", \"Principal\") SELECT gen_random_uuid(), \"Id\", 'CAIXA 01', false FROM \"Empresa\"");
            migrationBuilder.Sql("INSERT INTO \"Caixa\" (\"Id\", \"EmpresaId\", \"Descricao\", \"Principal\") SELECT gen_random_uuid(), \"Id\", 'COFRE', true FROM \"Empresa\"");
            migrationBuilder.Sql("UPDATE \"CaixaAbertura\" SET \"CaixaId\" = C.\"Id\" FROM \"Caixa\" AS C WHERE C.\"EmpresaId\" = \"CaixaAbertura\".\"EmpresaId\" AND C.\"Principal\" = (\"CaixaAbertura\".\"TipoCaixa\" = 2)");

            migrationBuilder.DropColumn(
                name: "TipoCaixa",
                table: "CaixaAbertura");

            // An opening's company is now its register's (Caixa.EmpresaId); its own EmpresaId
            // column keeps no key to Empresa.
            migrationBuilder.DropForeignKey(
                name: "FK_CaixaAbertura_Empresa_EmpresaId",
                table: "CaixaAbertura");

            migrationBuilder.DropIndex(
                name: "IX_CaixaAbertura_EmpresaId",
                table: "CaixaAbertura");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateIndex(
                name: "IX_CaixaAbertura_EmpresaId",
                table: "CaixaAbertura",
                column: "EmpresaId");

            migrationBuilder.AddForeignKey(
                name: "FK_CaixaAbertura_Empresa_EmpresaId",
                table: "CaixaAbertura",
                column: "EmpresaId",
                principalTable: "Empresa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddColumn<int>(
                name: "TipoCaixa",
                table: "CaixaAbertura",
                type: "integer",
                nullable: false,
                defaultValue: 1);

            migrationBuilder.Sql("UPDATE \"CaixaAbertura\" SET \"TipoCaixa\" = 2 FROM \"Caixa\" AS C WHERE C.\"Id\" = \"CaixaAbertura\".\"CaixaId\" AND C.\"Principal\"");

            migrationBuilder.DropForeignKey(
                name: "FK_CaixaAbertura_Caixa_CaixaId",
                table: "CaixaAbertura");

            migrationBuilder.DropIndex(
                name: "IX_CaixaAbertura_CaixaId",
                table: "CaixaAbertura");

            migrationBuilder.DropColumn(
                name: "CaixaId",
                table: "CaixaAbertura");

            migrationBuilder.DropTable(
                name: "Caixa");
        }
    }
}
