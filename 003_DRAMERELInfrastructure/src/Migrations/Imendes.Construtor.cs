/*
 * Gives the partial Entity Framework Core migration class Imendes an explicit public parameterless
 * constructor.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    public partial class Imendes : Migration
    {
        /// <summary>
        /// Runs only the implicit base Migration constructor call.
        /// </summary>
        public Imendes()
        {

        }
    }
}
