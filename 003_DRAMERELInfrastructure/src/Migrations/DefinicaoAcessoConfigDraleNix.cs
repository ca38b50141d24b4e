using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class DefinicaoAcessoConfigDraleNix : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Registers the dralenix maintenance access function so it can be granted; Down must
            // remove the same Funcao.Factory entry to keep this migration reversible.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoDraleNix);
        }

        /// <summary>
        /// Reverting removes the function inserted by Up, so both methods must reference the same
        /// factory member.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoDraleNix);
        }
    }
}
