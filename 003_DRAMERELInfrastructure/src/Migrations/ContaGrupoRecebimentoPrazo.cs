/*
 * Seeds one ContaGrupo row from the factory's ContaRecebimentoPrazo group on upgrade, and deletes
 * that row by Id on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ContaGrupoRecebimentoPrazo : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaRecebimentoPrazo());
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The Id comes from a new factory call, so rollback only removes the seeded row if the
            // factory returns the same Id every time.
            migrationBuilder.DeleteData("ContaGrupo", "Id", "uuid", ContaGrupo.ContaGrupoFatory.ContaRecebimentoPrazo().Id);
        }

        private static void AdicionarContaGrupo(ref MigrationBuilder migrationBuilder, ContaGrupo conta)
        {
            // The three arrays line up by position as column names, store types and values. Enums
            // are cast to int for the integer columns, and Ordem and Nivel are always 0.
            migrationBuilder.InsertData("ContaGrupo",
                new[] { "Id", "NomeGrupo", "TipoOperacao", "TipoGrupo", "TipoContabil", "VisualizaMovimento", "Ativo", "Ordem", "Nivel" },
                new[] { "uuid", "character varying(150)", "character varying(1)", "integer", "integer", "boolean", "boolean", "integer", "integer" },
                new object[] { conta.Id, conta.NomeGrupo, conta.TipoOperacao, (int)conta.TipoGrupo, (int)conta.TipoContabil, conta.VisualizaMovimento, conta.Ativo, 0, 0 });
        }
    }
}
