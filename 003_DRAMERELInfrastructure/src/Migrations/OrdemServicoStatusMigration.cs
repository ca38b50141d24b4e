/*
 * Queues inserts, deletes and updates of OrdemServicoStatus rows on a MigrationBuilder, one row
 * per call, and finds existing rows by Id. The type of every column is written out. The Status
 * enum is stored as its integer value and TempoMedio as a PostgreSQL interval.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Migrations
{
  public static class OrdemServicoStatusMigration
  {
    public static void InserirStatus(ref MigrationBuilder builder, OrdemServicoStatus status)
    {
      // Values are listed in the same order as the columns and column types; reordering one array
      // without the others would put data in the wrong column.
      builder.InsertData(
                    table: "OrdemServicoStatus",
                    columns: new string[] { "Id", "Descricao", "Status", "TempoMedio", "CorStatus" },
                    columnTypes: new string[] { "uuid", "text", "integer", "interval", "text" },
                    values: new object[]
                    {
                        status.Id,
                        status.Descricao,
                        (int)status.Status,
                        status.TempoMedio,
                        status.CorStatus
                    }
                );
    }

    public static void EliminarStatus(ref MigrationBuilder builder, OrdemServicoStatus funcao)
    {
      // Only the Id of the given status is read, whatever its other properties hold.
      builder.DeleteData(
                    table: "OrdemServicoStatus",
                    keyColumns: new string[] { "Id" },
                    keyColumnTypes: new string[] { "uuid" },
                    keyValues: new object[] { funcao.Id }
                );
    }

    public static void AlterarStatus(ref MigrationBuilder builder, OrdemServicoStatus status)
    {
      // All four non-key columns are overwritten from the entity, so the status passed in must
      // carry the values to keep, not only the ones that change.
      builder.UpdateData(
                    table: "OrdemServicoStatus",
                    keyColumns: new string[] { "Id" },
                    keyColumnTypes: new string[] { "uuid" },
                    keyValues: new object[] { status.Id },
                    columns: new string[] { "Descricao", "Status", "TempoMedio", "CorStatus" },
                    columnTypes: new string[] { "text", "integer", "interval", "text" },
                    values: new object[]
                    {
                        status.Descricao,
                        (int)status.Status,
                        status.TempoMedio,
                        status.CorStatus
                    }
                );
    }
  }
}
