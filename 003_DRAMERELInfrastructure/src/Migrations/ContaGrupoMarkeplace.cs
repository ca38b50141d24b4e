/*
 * Extends the MarketPlace table with four required columns: three Guid references, two to
 * ContaGrupo and one to Pessoa, and one integer. Each Guid reference gets its own index and a
 * cascading foreign key. Up adds the columns first, then the indexes, then the foreign keys, so
 * each constraint finds its column already in place. Down reverses that order: foreign keys, then
 * indexes, then columns, so no column is dropped while something still depends on it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#region

using System;

#endregion

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ContaGrupoMarkeplace : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A non-nullable column added to a table that may already hold rows needs a default to
            // fill those rows, so each of the four AddColumn calls supplies one.
            migrationBuilder.AddColumn<Guid>(
                name: "ComissaoContaGrupoId",
                table: "MarketPlace",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.AddColumn<Guid>(
                name: "FreteContaGrupoId",
                table: "MarketPlace",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            // A plain integer column with no index or key; existing rows receive 0.
            migrationBuilder.AddColumn<int>(
                name: "MediaDiasRecebivel",
                table: "MarketPlace",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<Guid>(
                name: "PessoaId",
                table: "MarketPlace",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            // One index per foreign key column, created before the foreign keys that use those
            // columns.
            migrationBuilder.CreateIndex(
                name: "IX_MarketPlace_ComissaoContaGrupoId",
                table: "MarketPlace",
                column: "ComissaoContaGrupoId");

            migrationBuilder.CreateIndex(
                name: "IX_MarketPlace_FreteContaGrupoId",
                table: "MarketPlace",
                column: "FreteContaGrupoId");

            migrationBuilder.CreateIndex(
                name: "IX_MarketPlace_PessoaId",
                table: "MarketPlace",
                column: "PessoaId");

            // Cascade on delete: removing a ContaGrupo row also deletes every MarketPlace row that
            // points to it through this column.
            migrationBuilder.AddForeignKey(
                name: "FK_MarketPlace_ContaGrupo_ComissaoContaGrupoId",
                table: "MarketPlace",
                column: "ComissaoContaGrupoId",
                principalTable: "ContaGrupo",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // This key uses the same principal table as the previous one, so one ContaGrupo row
            // can be referenced in both roles, and a delete cascades through either column.
            migrationBuilder.AddForeignKey(
                name: "FK_MarketPlace_ContaGrupo_FreteContaGrupoId",
                table: "MarketPlace",
                column: "FreteContaGrupoId",
                principalTable: "ContaGrupo",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Cascade on delete: removing a Pessoa row deletes the MarketPlace rows that reference
            // it.
            migrationBuilder.AddForeignKey(
                name: "FK_MarketPlace_Pessoa_PessoaId",
                table: "MarketPlace",
                column: "PessoaId",
                principalTable: "Pessoa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Foreign keys go first because they depend on the columns and indexes removed below.
            migrationBuilder.DropForeignKey(
                name: "FK_MarketPlace_ContaGrupo_ComissaoContaGrupoId",
                table: "MarketPlace");

            migrationBuilder.DropForeignKey(
                name: "FK_MarketPlace_ContaGrupo_FreteContaGrupoId",
                table: "MarketPlace");

            migrationBuilder.DropForeignKey(
                name: "FK_MarketPlace_Pessoa_PessoaId",
                table: "MarketPlace");

            // Index names must match the ones created in Up exactly for these drops to find them.
            migrationBuilder.DropIndex(
                name: "IX_MarketPlace_ComissaoContaGrupoId",
                table: "MarketPlace");

            migrationBuilder.DropIndex(
                name: "IX_MarketPlace_FreteContaGrupoId",
                table: "MarketPlace");

            migrationBuilder.DropIndex(
                name: "IX_MarketPlace_PessoaId",
                table: "MarketPlace");

            // Columns are dropped last, once nothing refers to them; MediaDiasRecebivel has no
            // constraints, so its place in this sequence does not matter.
            migrationBuilder.DropColumn(
                name: "ComissaoContaGrupoId",
                table: "MarketPlace");

            migrationBuilder.DropColumn(
                name: "FreteContaGrupoId",
                table: "MarketPlace");

            migrationBuilder.DropColumn(
                name: "MediaDiasRecebivel",
                table: "MarketPlace");

            migrationBuilder.DropColumn(
                name: "PessoaId",
                table: "MarketPlace");
        }
    }
}
