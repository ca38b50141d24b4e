/*
 * Keeps the Funcao table in step with the access definitions. Each helper queues one insert,
 * delete or update of a Funcao row on the caller's MigrationBuilder, keyed by the entity's Id.
 * Column types are written out, so these operations do not rely on the target model for them.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Migrations
{
  public static class DefinicaoAcessoMigration
  {
    public static void InserirFuncao(ref MigrationBuilder builder, Funcao funcao)
    {
      // Caminho and Descricao are each limited to 1000 characters.
      builder.InsertData(
                    table: "Funcao",
                    columns: new string[] { "Id", "Caminho", "Descricao", "FuncaoPaiId" },
                    columnTypes: new string[] { "uuid", "character varying(1000)", "character varying(1000)", "uuid" },
                    values: new object[]
                    {
                        funcao.Id,
                        funcao.Caminho,
                        funcao.Descricao,
                        funcao.FuncaoPaiId
                    }
                );
    }

    public static void EliminarFuncao(ref MigrationBuilder builder, Funcao funcao)
    {
      // Only the Id is used to find the row, and no other property is checked.
      builder.DeleteData(
                    table: "Funcao",
                    keyColumns: new string[] { "Id" },
                    keyColumnTypes: new string[] { "uuid" },
                    keyValues: new object[] { funcao.Id }
                );
    }

    public static void AlterarFuncao(ref MigrationBuilder builder, Funcao funcao)
    {
      // Every non-key column is overwritten from the entity, so a value that should stay the same
      // must still be passed.
      builder.UpdateData(
                    table: "Funcao",
                    keyColumns: new string[] { "Id" },
                    keyColumnTypes: new string[] { "uuid" },
                    keyValues: new object[] { funcao.Id },
                    columns: new string[] { "Caminho", "Descricao", "FuncaoPaiId" },
                    columnTypes: new string[] { "character varying(1000)", "character varying(1000)", "uuid" },
                    values: new object[]
                    {
                        funcao.Caminho,
                        funcao.Descricao,
                        funcao.FuncaoPaiId
                    }
                );
    }
  }
}
