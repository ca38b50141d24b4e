/*
 * Gives the FiscalObservacao migration an explicit public parameterless constructor that does no
 * work of its own.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class FiscalObservacao : Migration
    {
        /// <summary>
        /// The body is empty, so construction only runs the base Migration constructor.
        /// </summary>
        public FiscalObservacao()
        {
        }
    }
}
