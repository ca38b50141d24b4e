/*
 * Declares an empty public parameterless constructor for the DefinicaoAcessoRelatorioLucratividade
 * Entity Framework Core migration.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class DefinicaoAcessoRelatorioLucratividade : Migration
    {
        /// <summary>
        /// Adds no setup beyond what the base Migration constructor does.
        /// </summary>
        public DefinicaoAcessoRelatorioLucratividade()
        {
        }
    }
}
