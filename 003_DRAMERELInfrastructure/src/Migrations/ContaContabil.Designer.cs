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
                    Id = table.Column<Guid>(nullable: false),
                    DataAssinatura = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Documento = table.Column<string>(maxLength: 60, nullable: false),
                    Signatario = table.Column<string>(maxLength: 60, nullable: false),
                    DiarioContabil = table.Column<int>(nullable: false),
                    Lancamento = table.Column<char>(maxLength: 1, nullable: false),
                    DataBaseGeracao = table.Column<int>(nullable: false),
                    OperadorGeracao = table.Column<string>(nullable: true),
                    Historico1 = table.Column<string>(maxLength: 14, nullable: true),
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
