using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240111125044_CadastroClienteNovosCampos")]
    public partial class CadastroClienteNovosCampos : Migration
    {
        /// <summary>
        /// EF Core instantiates migrations through a parameterless constructor; Up and Down live in
        /// the other partial file.
        /// </summary>
        public CadastroClienteNovosCampos()
        {
        }
    }
}
