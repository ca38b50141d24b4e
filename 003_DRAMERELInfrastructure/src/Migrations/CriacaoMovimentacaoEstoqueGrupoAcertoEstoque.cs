/*
 * Seeds the stock-movement group table with a single "ACERTO DE ESTOQUE" row keyed by the domain
 * factory's AcertoEstoqueId, and Down removes that same row by key.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200322203821_CriacaoMovimentacaoEstoqueGrupoAcertoEstoque")]

    public partial class CriacaoMovimentacaoEstoqueGrupoAcertoEstoque : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column store types are given explicitly, so the key and name are written as uuid and
            // varchar(150) values.
            migrationBuilder.InsertData(
            "MovimentacaoEstoqueGrupo",
            new[] { "Id", "NomeGrupo" },
            new[] { "uuid", "character varying(150)" },
            new object[] { MovimentacaoEstoqueGrupo.Factory.AcertoEstoqueId, "ACERTO DE ESTOQUE" }
            );

        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reuses the factory Id, so it must match the value inserted by Up.
            migrationBuilder.DeleteData(
            "MovimentacaoEstoqueGrupo",
            "Id",
            "uuid",
            MovimentacaoEstoqueGrupo.Factory.AcertoEstoqueId
            );
        }
    }
}
