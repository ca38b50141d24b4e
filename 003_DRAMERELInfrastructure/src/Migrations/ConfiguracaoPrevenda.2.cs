/*
 * Entity Framework Core migration for DRAMERELContext that adds a single pre-sale configuration
 * table. Up creates the table with its columns, audit fields and key, and Down drops it, so
 * reverting removes the table.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220525155820_ConfiguracaoPrevenda")]
    public partial class ConfiguracaoPrevenda : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. Column types are given as raw store types, so Guids
        /// and dates are stored as TEXT and booleans as INTEGER.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All columns except the three "by" audit strings are non-nullable and no defaults are
            // declared, so each insert must supply every one, including the deletion timestamp.
            migrationBuilder.CreateTable(
                name: "configuracao_prevenda",
                columns: table => new
                {
                    adm_id_configuracao_prevenda = table.Column<Guid>(type: "TEXT", nullable: false),
                    adm_nm_identificador = table.Column<string>(type: "TEXT", nullable: false),
                    adm_lg_prazoextendido = table.Column<bool>(type: "INTEGER", nullable: false),
                    adm_nm_numerodiasparapadrao = table.Column<int>(type: "INTEGER", nullable: false),
                    adm_nm_numerodiasparaextensao = table.Column<int>(type: "INTEGER", nullable: false),
                    adm_lg_cobrarservico = table.Column<bool>(type: "INTEGER", nullable: false),
                    adm_nm_taxasdeservico = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    adm_dt_createdon = table.Column<DateTime>(type: "TEXT", nullable: false),
                    adm_dt_updatedon = table.Column<DateTime>(type: "TEXT", nullable: false),
                    adm_dt_deletedon = table.Column<DateTime>(type: "TEXT", nullable: false),
                    adm_nm_createdby = table.Column<string>(type: "TEXT", nullable: true),
                    adm_nm_updatedby = table.Column<string>(type: "TEXT", nullable: true),
                    adm_nm_deletedby = table.Column<string>(type: "TEXT", nullable: true),
                    adm_lg_isdeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The Guid identifier alone forms the key, so each configuration row needs a
                    // distinct Guid.
                    table.PrimaryKey("PK_configuracao_prevenda", x => x.adm_id_configuracao_prevenda);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also discards its rows, so reverting loses any stored
            // configuration.
            migrationBuilder.DropTable(
                name: "configuracao_prevenda");
        }
    }
}
