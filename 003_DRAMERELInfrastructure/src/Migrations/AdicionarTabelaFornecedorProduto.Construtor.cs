/*
 * Gives the Entity Framework Core migration class an explicit, empty, parameterless public
 * constructor.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class AdicionarTabelaFornecedorProduto : Migration
    {
        /// <summary>
        /// Runs only the base Migration constructor.
        /// </summary>
        public AdicionarTabelaFornecedorProduto()
        {
        }
    }
}
