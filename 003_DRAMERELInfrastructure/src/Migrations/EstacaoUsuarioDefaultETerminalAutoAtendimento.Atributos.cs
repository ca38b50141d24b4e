using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240409124008_EstacaoUsuarioDefaultETerminalAutoAtendimento")]
    public partial class EstacaoUsuarioDefaultETerminalAutoAtendimento : Migration
    {
    }
}
