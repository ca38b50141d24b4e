using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ParametroForcarPromissoriaA4 : Migration
    {
        /// <summary>
        /// EF Core instantiates migrations by reflection, so this public parameterless constructor
        /// must stay and take no arguments.
        /// </summary>
        public ParametroForcarPromissoriaA4()
        {
        }
    }
}
