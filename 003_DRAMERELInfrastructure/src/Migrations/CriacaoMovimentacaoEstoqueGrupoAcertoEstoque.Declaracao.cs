using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CriacaoMovimentacaoEstoqueGrupoAcertoEstoque : Migration
    {
    }
}
