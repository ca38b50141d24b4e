/*
 * Replaces the MediaDias column of OrdemServicoStatus with a TempoMedio column of type interval,
 * and Down swaps them back; neither direction converts values between the two columns.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230705185336_OrdemServicoTempoMedioTimeSpan")]
    public partial class OrdemServicoTempoMedioTimeSpan : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping MediaDias first discards its stored values, since nothing copies them into
            // TempoMedio.
            migrationBuilder.DropColumn(
                name: "MediaDias",
                table: "OrdemServicoStatus");

            // Because the column is non-nullable, existing rows receive the zero TimeSpan default.
            migrationBuilder.AddColumn<TimeSpan>(
                name: "TempoMedio",
                table: "OrdemServicoStatus",
                type: "interval",
                nullable: false,
                defaultValue: new TimeSpan(0, 0, 0, 0, 0));
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up step by step, dropping TempoMedio and its values.
            migrationBuilder.DropColumn(
                name: "TempoMedio",
                table: "OrdemServicoStatus");

            // MediaDias comes back as a byte stored in smallint, with every row set to 0.
            migrationBuilder.AddColumn<byte>(
                name: "MediaDias",
                table: "OrdemServicoStatus",
                type: "smallint",
                nullable: false,
                defaultValue: (byte)0);
        }
    }
}
