using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210130120056_UnificacaoDefinicaoAcessoGerarNFe")]
    public partial class UnificacaoDefinicaoAcessoGerarNFe : Migration
    {
    }
}
