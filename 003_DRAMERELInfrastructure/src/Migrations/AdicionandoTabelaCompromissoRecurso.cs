/*
 * Adds a resource table for appointments and links every existing and future appointment row to a
 * resource. Up reads one value from CompromissoRecurso.Factory.Padrao and uses its Id both as the
 * new column's default and as the key of the seeded row, so existing rows point at that row. The
 * steps run in order: column, table, index, seed row, then foreign key. The key comes last because
 * it is checked only after the row it references exists. Down undoes the steps, dropping the key
 * first.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.Agenda.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class AdicionandoTabelaCompromissoRecurso : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Reading the value once keeps the column default and the seeded row's Id the same.
            CompromissoRecurso compromissoRecurso = CompromissoRecurso.Factory.Padrao;

            // The column is non-nullable, so existing appointment rows all receive the default
            // resource, seeded below before the foreign key is added.
            migrationBuilder.AddColumn<Guid>(
                name: "CompromissoRecursoId",
                table: "Compromisso",
                type: "uuid",
                nullable: false, defaultValue: compromissoRecurso.Id);

            migrationBuilder.CreateTable(
                name: "CompromissoRecurso",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeRecurso = table.Column<string>(type: "character varying(200)", maxLength: 200,  nullable: false),
                    Cor = table.Column<int>(type: "integer", maxLength: 200, nullable: false),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompromissoRecurso", x => x.Id);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Compromisso_CompromissoRecursoId",
                table: "Compromisso",
                column: "CompromissoRecursoId");

            // The values come from the same instance as the column default, and Eliminado is
            // written as false directly.
            migrationBuilder.InsertData(
                table: "CompromissoRecurso",
                columns: new[] { "Id", "NomeRecurso", "Cor", "Eliminado" },
                columnTypes: new[] { "uuid", "character varying(200)", "integer", "boolean" },
                values: new object[] { compromissoRecurso.Id, compromissoRecurso.NomeRecurso, compromissoRecurso.Cor, false }
                );

            // With Cascade, deleting a resource row also deletes every appointment that references
            // it.
            migrationBuilder.AddForeignKey(
                name: "FK_Compromisso_CompromissoRecurso_CompromissoRecursoId",
                table: "Compromisso",
                column: "CompromissoRecursoId",
                principalTable: "CompromissoRecurso",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key goes first because the resource table can't be dropped while Compromisso
            // still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_Compromisso_CompromissoRecurso_CompromissoRecursoId",
                table: "Compromisso");

            migrationBuilder.DropTable(
                name: "CompromissoRecurso");

            migrationBuilder.DropIndex(
                name: "IX_Compromisso_CompromissoRecursoId",
                table: "Compromisso");

            // Dropping the column removes the resource link from appointments; the seeded row is
            // already gone with the table.
            migrationBuilder.DropColumn(
                name: "CompromissoRecursoId",
                table: "Compromisso");
        }
    }
}
