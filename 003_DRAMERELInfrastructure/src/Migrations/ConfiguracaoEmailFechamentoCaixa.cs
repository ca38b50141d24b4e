using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ConfiguracaoEmailFechamentoCaixa : Migration
    {
        /// <summary>
        /// Table name kept in one field so Up and Down use the same name.
        /// </summary>
        private static readonly string tableName = "configuracao_email_fechamento_caixa";
    }
}
