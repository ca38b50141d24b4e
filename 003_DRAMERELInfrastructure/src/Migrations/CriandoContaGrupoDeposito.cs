/*
 * Entity Framework Core migration that adds the deposit account group, built by
 * ContaGrupoFatory.Deposito, through the shared ContaGrupoMigration helper.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220427152501_CriandoContaGrupoDeposito")]
    public partial class CriandoContaGrupoDeposito : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The builder is passed by reference, so the helper works on this migration's own
            // builder.
            ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupoFatory.Deposito());
        }

        /// <summary>
        /// No operations are added here, so reverting this migration leaves the deposit group in
        /// place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
