/*
 * Entity Framework Core migration that adds three non-nullable columns (Status, Observacoes,
 * Descricao) to the "DRAMEREL.Caixas" table in Up and drops them again in Down.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.Core;
using DRAMEREL.Domain.Enums;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230427154357_AjustesCaixa")]
    public partial class AjustesCaixa : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Status is stored as smallint while the column is declared as byte; because it is
            // non-nullable, existing rows get StatusCaixa.Nenhum as their value.
            migrationBuilder.AddColumn<byte>(name: "Status", table: "DRAMEREL.Caixas", type: "smallint", nullable: false, defaultValue: StatusCaixa.Nenhum, comment: "Indica o status deste caixa");
            // Both text columns are non-nullable, so existing rows are filled with
            // Constantes.Texto.Vazia.
            migrationBuilder.AddColumn<string>(name: "Observacoes", table: "DRAMEREL.Caixas", type: "character varying(250)", maxLength: 250, nullable: false, defaultValue: Constantes.Texto.Vazia);
            migrationBuilder.AddColumn<string>(name: "Descricao", table: "DRAMEREL.Caixas", type: "character varying(50)", maxLength: 50, nullable: false, defaultValue: Constantes.Texto.Vazia);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back removes all three columns together with any data stored in them.
            migrationBuilder.DropColumn(name: "Status", table: "DRAMEREL.Caixas");
            migrationBuilder.DropColumn(name: "Observacoes", table: "DRAMEREL.Caixas");
            migrationBuilder.DropColumn(name: "Descricao", table: "DRAMEREL.Caixas");
        }
    }
}
