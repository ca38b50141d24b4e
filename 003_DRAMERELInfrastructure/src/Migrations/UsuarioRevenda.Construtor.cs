/*
 * Gives the UsuarioRevenda Entity Framework Core migration an empty public parameterless
 * constructor.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class UsuarioRevenda : Migration
    {
        public UsuarioRevenda()
        {
        }
    }
}
