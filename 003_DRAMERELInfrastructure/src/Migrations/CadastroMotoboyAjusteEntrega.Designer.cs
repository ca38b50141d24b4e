using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240116223806_CadastroMotoboyAjusteEntrega")]
    public partial class CadastroMotoboyAjusteEntrega : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "Motoboy",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Nome = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Cpf = table.Column<string>(type: "character varying(14)", maxLength: 14, nullable: true),
                    Telefone = table.Column<string>(type: "character varying(60)", maxLength: 60, nullable: true),
                    Observacao = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: true),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Motoboy", x => x.Id);
                });

            migrationBuilder.AddColumn<Guid>(
                name: "MotoboyId",
                table: "VendaEntrega",
                type: "uuid",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_VendaEntrega_MotoboyId",
                table: "VendaEntrega",
                column: "MotoboyId");

            migrationBuilder.AddForeignKey(
                name: "FK_VendaEntrega_Motoboy_MotoboyId",
                table: "VendaEntrega",
                column: "MotoboyId",
                principalTable: "Motoboy",
                principalColumn: "Id");

            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMotoboy);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMotoboyIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMotoboyAlterar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMotoboyEliminar);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_VendaEntrega_Motoboy_MotoboyId",
                table: "VendaEntrega");

            migrationBuilder.DropIndex(
                name: "IX_VendaEntrega_MotoboyId",
                table: "VendaEntrega");

            migrationBuilder.DropColumn(
                name: "MotoboyId",
                table: "VendaEntrega");

            migrationBuilder.DropTable(
                name: "Motoboy");

            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMotoboyEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMotoboyAlterar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMotoboyIncluir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMotoboy);
        }
    }
}
