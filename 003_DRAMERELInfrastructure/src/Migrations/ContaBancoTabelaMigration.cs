/*
 * Queues single-row changes to the ContaBancoTabela table on the caller's MigrationBuilder: one
 * helper inserts a bank entry and the other deletes it. The change runs at the point in the
 * migration where the helper is called.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Migrations
{
  public static class ContaBancoTabelaMigration
  {
    /// <summary>
    /// Column types are written out, so NomeBanco must fit in 150 characters and NumeroBanco in 6.
    /// </summary>
    public static void InserirTabela(ref MigrationBuilder builder, ContaBancoTabela contaBancoTabela)
    {
      builder.InsertData(
          table: "ContaBancoTabela",
          columns: new string[] { "Id", "NomeBanco", "NumeroBanco" },
          columnTypes: new string[] { "smallint", "character varying(150)", "character varying(6)" },
          values: new object[]
          {
                    contaBancoTabela.Id,
                    contaBancoTabela.NomeBanco,
                    contaBancoTabela.NumeroBanco
          }
      );
    }
    /// <summary>
    /// The row is matched on Id alone, and no other property of the entity is read.
    /// </summary>
    public static void EliminarTabela(ref MigrationBuilder builder, ContaBancoTabela contaBancoTabela)
    {
      builder.DeleteData(
                      table: "ContaBancoTabela",
                      keyColumns: new string[] { "Id" },
                      keyColumnTypes: new string[] { "smallint" },
                      keyValues: new object[] { contaBancoTabela.Id }
                    );
    }
  }
}
