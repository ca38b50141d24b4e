/*
 * Supplies an empty public parameterless constructor for this Entity Framework Core migration
 * class.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CriaTamanhoCodigoProdutoEtiquetaBalanca : Migration
    {
        /// <summary>
        /// Runs only the base Migration constructor and adds no setup.
        /// </summary>
        public CriaTamanhoCodigoProdutoEtiquetaBalanca()
        {
        }
    }
}
