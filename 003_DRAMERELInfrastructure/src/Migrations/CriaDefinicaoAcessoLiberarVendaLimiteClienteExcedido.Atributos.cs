using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    #region Assinatura do banco de esquemas 'dramerel'

    // The Migration id orders this step among the context's migrations by its timestamp prefix;
    // DbContext binds it to DRAMERELContext.
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210820152631_CriaDefinicaoAcessoLiberarVendaLimiteClienteExcedido")]

    #endregion Assinatura do banco de esquemas 'dramerel'

    public partial class CriaDefinicaoAcessoLiberarVendaLimiteClienteExcedido : Migration
    {
    }
}
