/*
 * Gives the Entity Framework Core migration class Inicial an empty public parameterless
 * constructor.
 */
namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;
    public partial class Inicial : Migration
    {
        /// <summary>
        /// Only the implicit base Migration constructor call runs here.
        /// </summary>
        public Inicial()
        {
        }
    }
}
