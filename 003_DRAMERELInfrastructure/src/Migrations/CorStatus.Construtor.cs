/*
 * Gives the CorStatus Entity Framework Core migration class an empty public parameterless
 * constructor.
 */
using DRAMEREL.Domain;

using Microsoft.EntityFrameworkCore;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Npgsql.EntityFrameworkCore.PostgreSQL;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CorStatus : Migration
    {
        /// <summary>
        /// The body is empty, so construction does only what the Migration base constructor does.
        /// </summary>
        public CorStatus()
        {
        }
    }
}
