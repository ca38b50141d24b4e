/*
 * EF Core migration whose Up step adds one access function and one account group, each through a
 * shared helper that receives the migration builder by reference.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250514193323_GrupoMultaRecebimentoAtraso")]
    public partial class GrupoMultaRecebimentoAtraso : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The function value comes from the Funcao factory rather than being built inline
            // here.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ContaClientePendenteBaixarAplicarDesconto);


            // ContaGrupoFatory is reached through the static import of ContaGrupo.
            ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupoFatory.ContaGrupoMulta()); 
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
