namespace DRAMEREL.Infrastructure.Migrations
{
    using System;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    public partial class ContaContabil : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<Guid>(
                name: "ContaContabilId",
                table: "FiscalNatureza",
                nullable: true);

            migrationBuilder.CreateTable(
            name: "ContaContabil",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    DataAlteracao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    NumeroConta = table.Column<string>(type: "character varying(60)", maxLength: 60, nullable: false),
                    NomeConta = table.Column<string>(type: "character varying(60)", maxLength: 60, nullable: false),
                    Natureza = table.Column<int>(type: "integer", nullable: false),
                    Tipo = table.Column<char>(type: "character(1)", maxLength: 1, nullable: false),
                    Nivel = table.Column<int>(type: "integer", nullable: false),
                    ContaReferenciaRFB = table.Column<string>(type: "text", nullable: true),
                    Cnpj = table.Column<string>(type: "character varying(14)", maxLength: 14, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey(name: "PK_ContaContabil", x => x.Id);
                });

            migrationBuilder.CreateIndex(
            name: "IX_FiscalNatureza_ContaContabilId",
            table: "FiscalNatureza",
            column: "ContaContabilId");

            migrationBuilder.AddForeignKey(
            name: "FK_FiscalNatureza_ContaContabil_ContaContabilId",
            table: "FiscalNatureza",
            column: "ContaContabilId",
            principalTable: "ContaContabil",
            principalColumn: "Id",
            onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
        name: "FK_FiscalNatureza_ContaContabil_ContaContabilId",
        table: "FiscalNatureza");

            migrationBuilder.DropTable(
                name: "ContaContabil");

            migrationBuilder.DropIndex(
            name: "IX_FiscalNatureza_ContaContabilId",
            table: "FiscalNatureza");

            migrationBuilder.DropColumn(
                name: "ContaContabilId",
                table: "FiscalNatureza");
        }

    }
}
