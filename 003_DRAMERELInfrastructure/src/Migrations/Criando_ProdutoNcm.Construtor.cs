/*
 * Adds an empty public parameterless constructor to a partial Entity Framework Core migration.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Criando_ProdutoNcm : Migration
    {
        public Criando_ProdutoNcm()
        {
        }
    }
}
