/*
 * Ties an Entity Framework Core migration to DRAMERELContext through its attributes and gives it a
 * public parameterless constructor with an empty body.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210527190702_ProdutosAdicionaisIngredientesComandaVenda")]
    public partial class ProdutosAdicionaisIngredientesComandaVenda : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor; this one does no
        /// setup.
        /// </summary>
        public ProdutosAdicionaisIngredientesComandaVenda()
        {
        }
    }
}
