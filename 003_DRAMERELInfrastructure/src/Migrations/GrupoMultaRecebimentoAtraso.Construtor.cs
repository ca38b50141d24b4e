namespace DRAMEREL.Infrastructure.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;

    public partial class GrupoMultaRecebimentoAtraso : Migration
    {
        /// Construtor
        ///
        public GrupoMultaRecebimentoAtraso()
        {
        }
    }
}
