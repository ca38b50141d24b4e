/*
 * Ties this migration to DRAMERELContext under a timestamped identifier, which EF Core uses to
 * order and record applied migrations.
 */
namespace DRAMEREL.Infrastructure.Migrations;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;


[DbContext(typeof(DRAMERELContext))]
[Migration("20200205172102_VendaCpfCnpj_Veiculo")]
public partial class VendaCpfCnpj_Veiculo : Migration
{
    /// <summary>
    /// EF Core's migration tooling creates the class through this parameterless constructor.
    /// </summary>
    public VendaCpfCnpj_Veiculo()
    {
    }
}
