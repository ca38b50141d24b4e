using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201029013510_CorrecaoRelacionamentoGrupoAcessoFuncaoGrupoAcesso")]
    public partial class CorrecaoRelacionamentoGrupoAcessoFuncaoGrupoAcesso : Migration
    {
    }
}
