/*
 * Moves the event table's foreign key to the status table. Up drops the constraint on
 * OrdemServicoId, indexes OrdemServicoStatusId, constrains that column instead, and then seeds
 * three statuses through InserirStatus. Down restores the old constraint and drops the index.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class RelacionamentoOrdemServicoEvento : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old constraint checked OrdemServicoId against the status table's Id. It is
            // removed first so events are no longer validated through that column.
            migrationBuilder.DropForeignKey(
                name: "FK_OrdemServicoEvento_OrdemServicoStatus_OrdemServicoId",
                table: "OrdemServicoEvento");

            // Indexes the new foreign-key column so the database can find an event by its status,
            // including during cascade deletes.
            migrationBuilder.CreateIndex(
                name: "IX_OrdemServicoEvento_OrdemServicoStatusId",
                table: "OrdemServicoEvento",
                column: "OrdemServicoStatusId");

            // Cascade means deleting a status row also deletes every event that references it.
            migrationBuilder.AddForeignKey(
                name: "FK_OrdemServicoEvento_OrdemServicoStatus_OrdemServicoStatusId",
                table: "OrdemServicoEvento",
                column: "OrdemServicoStatusId",
                principalTable: "OrdemServicoStatus",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Seeds the Estorno, Executando and Fechamento statuses, each built by
            // OrdemServicoStatus.Factory and written through the shared InserirStatus helper.
            OrdemServicoStatusMigration.InserirStatus(ref migrationBuilder, OrdemServicoStatus.Factory.Estorno);
            OrdemServicoStatusMigration.InserirStatus(ref migrationBuilder, OrdemServicoStatus.Factory.Executando);
            OrdemServicoStatusMigration.InserirStatus(ref migrationBuilder, OrdemServicoStatus.Factory.Fechamento);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up in the opposite order: the new constraint is dropped before its index.
            migrationBuilder.DropForeignKey(
                name: "FK_OrdemServicoEvento_OrdemServicoStatus_OrdemServicoStatusId",
                table: "OrdemServicoEvento");

            migrationBuilder.DropIndex(
                name: "IX_OrdemServicoEvento_OrdemServicoStatusId",
                table: "OrdemServicoEvento");

            migrationBuilder.AddForeignKey(
                name: "FK_OrdemServicoEvento_OrdemServicoStatus_OrdemServicoId",
                table: "OrdemServicoEvento",
                column: "OrdemServicoId",
                principalTable: "OrdemServicoStatus",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
