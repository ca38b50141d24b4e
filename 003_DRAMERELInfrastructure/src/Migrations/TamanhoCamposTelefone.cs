using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230617102440_TamanhoCamposTelefone")]
    public partial class TamanhoCamposTelefone : Migration
    {
        /// <summary>
        /// EF Core instantiates migrations through a public parameterless constructor, so this one
        /// must stay and sets no state.
        /// </summary>
        public TamanhoCamposTelefone()
        {
        }
    }
}
