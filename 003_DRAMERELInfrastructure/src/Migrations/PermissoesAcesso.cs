/*
 * Changes the database schema and the catalogue of access functions. Up creates two tables: one
 * records denied access attempts and the other records their later release. It indexes their
 * foreign keys, then inserts, changes or removes rows in the Funcao catalogue through
 * DefinicaoAcessoMigration helpers, passing Funcao.Factory entries. Down drops the two tables, the
 * dependent one first, and removes the functions that Up inserted. EF Core links the class to
 * DRAMERELContext through its attributes and runs Up or Down in migration order. The uuid and
 * timestamp-without-time-zone column types are PostgreSQL types.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210112203555_PermissoesAcesso")]
    public partial class PermissoesAcesso : Migration
    {
        /// <summary>
        /// The tables are created before the catalogue rows are changed, and AcessoNegado is
        /// created before AcessoNegadoPermissao, because the second table's foreign key needs its
        /// principal table to exist already.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A user's attempt at a function the user's groups do not grant is recorded in
            // AcessoNegado; a user who holds the function may release it once, in
            // AcessoNegadoPermissao (keyed by the denial, with the releasing user).
            migrationBuilder.CreateTable(
                name: "AcessoNegado",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FuncaoId = table.Column<Guid>(type: "uuid", nullable: false),
                    UsuarioId = table.Column<Guid>(type: "uuid", nullable: false),
                    Data = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    // Each denial gets its own Guid key, so one user can have any number of
                    // denials for the same function.
                    table.PrimaryKey("PK_AcessoNegado", x => x.Id);
                    // Cascade means that deleting a Funcao row also deletes every denial recorded
                    // for it, and through the next table, any release of those denials.
                    table.ForeignKey(
                        name: "FK_AcessoNegado_Funcao_FuncaoId",
                        column: x => x.FuncaoId,
                        principalTable: "Funcao",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // When a user is deleted, every denial recorded against that user is deleted
                    // too.
                    table.ForeignKey(
                        name: "FK_AcessoNegado_Usuario_UsuarioId",
                        column: x => x.UsuarioId,
                        principalTable: "Usuario",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table has no Id of its own. Its key is the denial it answers, which makes it a
            // one-to-one extension of AcessoNegado and not a log of repeated grants.
            migrationBuilder.CreateTable(
                name: "AcessoNegadoPermissao",
                columns: table => new
                {
                    AcessoNegadoId = table.Column<Guid>(type: "uuid", nullable: false),
                    UsuarioId = table.Column<Guid>(type: "uuid", nullable: false),
                    Data = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    // Because the primary key is AcessoNegadoId, a second release row for the same
                    // denial fails with a key violation.
                    table.PrimaryKey("PK_AcessoNegadoPermissao", x => x.AcessoNegadoId);
                    // When a denial is deleted, its release row is deleted with it.
                    table.ForeignKey(
                        name: "FK_AcessoNegadoPermissao_AcessoNegado_AcessoNegadoId",
                        column: x => x.AcessoNegadoId,
                        principalTable: "AcessoNegado",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // UsuarioId here is the user who released the denial. It can differ from the
                    // denied user in AcessoNegado, so the table has a separate cascade link to
                    // Usuario.
                    table.ForeignKey(
                        name: "FK_AcessoNegadoPermissao_Usuario_UsuarioId",
                        column: x => x.UsuarioId,
                        principalTable: "Usuario",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // These indexes cover the foreign-key columns used for lookups and cascades.
            // AcessoNegadoPermissao.AcessoNegadoId gets no extra index because its primary key
            // already indexes it.
            migrationBuilder.CreateIndex(
                name: "IX_AcessoNegado_FuncaoId",
                table: "AcessoNegado",
                column: "FuncaoId");

            migrationBuilder.CreateIndex(
                name: "IX_AcessoNegado_UsuarioId",
                table: "AcessoNegado",
                column: "UsuarioId");

            // Only the releasing-user column needs an index of its own in the second table.
            migrationBuilder.CreateIndex(
                name: "IX_AcessoNegadoPermissao_UsuarioId",
                table: "AcessoNegadoPermissao",
                column: "UsuarioId");

            // Each call receives the migration builder by ref together with one Funcao.Factory
            // entry, which supplies the function to be added to the catalogue.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CaixaOpcoes);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CaixaAbrir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CANCELADAContaClientePendenteEmitirNotaFiscal);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ContaClientePendenteEliminar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CaixaValoresEliminar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.VendasImprimir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ContaClientePendenteIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ContaClienteGerarNotaEletronica);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ControleFiscalConsultaEliminar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ControleFiscalEstoqueInventario);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ControleFiscalEstoqueInventarioNovo);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.MovimentacaoEstoqueAjusteEstoqueEliminar);
            // This is the one entry in Up that changes an existing function and does not add a new
            // one.
            DefinicaoAcessoMigration.AlterarFuncao(ref migrationBuilder, Funcao.Factory.ComprasConsultaEliminar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoEstacoesIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoEstacoesEliminar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoEstacoesAlterar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoContadorIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoContadorEliminar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoContadorAlterar);
            // These four functions are removed from the catalogue while the migration is applied.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ControleFiscalArquivosFiscaisSpedFiscal);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ControleFiscalArquivosFiscaisSpedContribuicoes);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ControleFiscalArquivosFiscaisIbpTax);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ControleFiscalConsultaCancelar);
        }

        /// <summary>
        /// The permissions table is dropped first because it references AcessoNegado. Dropping
        /// AcessoNegado first would fail while the foreign key still points at it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the tables deletes all recorded denials and releases, and nothing preserves
            // that data.
            migrationBuilder.DropTable(
                name: "AcessoNegadoPermissao");

            migrationBuilder.DropTable(
                name: "AcessoNegado");

            // Each function inserted by Up is removed here, including both inventory entries,
            // which are listed here in the opposite order to Up.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CaixaOpcoes);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CaixaAbrir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CANCELADAContaClientePendenteEmitirNotaFiscal);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ContaClientePendenteEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CaixaValoresEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.VendasImprimir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ContaClientePendenteIncluir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ContaClienteGerarNotaEletronica);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ControleFiscalConsultaEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ControleFiscalEstoqueInventarioNovo);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ControleFiscalEstoqueInventario);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.MovimentacaoEstoqueAjusteEstoqueEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoEstacoesIncluir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoEstacoesEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoEstacoesAlterar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoContadorIncluir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoContadorEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoContadorAlterar);
        }
    }
}
