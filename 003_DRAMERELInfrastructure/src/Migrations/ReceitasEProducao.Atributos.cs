using Microsoft.EntityFrameworkCore.Infrastructure;

using Microsoft.EntityFrameworkCore.Migrations;

using DRAMEREL.Infrastructure.Persistence.Contexts;



#nullable disable



namespace DRAMEREL.Infrastructure.Migrations

{
    /// <inheritdoc />

    [DbContext(typeof(DRAMERELContext))]

    [Migration("20230908194302_ReceitasEProducao")]

    public partial class ReceitasEProducao : Migration

    {

    }

}
