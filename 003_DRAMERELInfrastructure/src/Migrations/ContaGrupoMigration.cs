/*
 * Queues an insert of one ContaGrupo row on the caller's MigrationBuilder, mapping the entity's
 * properties to the table's columns.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Migrations
{
  public static class ContaGrupoMigration
  {
    /// <summary>
    /// Called once per group from MigrationPopularDados.
    /// </summary>
    public static void AdicionarContaGrupo(ref MigrationBuilder migrationBuilder, ContaGrupo conta)
    {
      // TipoGrupo and TipoContabil are written as the integer values of their enums, and
      // TipoOperacao must fit in one character. Ordem and Nivel are always written as 0, whatever
      // the entity holds.
      migrationBuilder.InsertData(
           table: "ContaGrupo",
           columns: new string[]
           {"Id" ,
            "NomeGrupo" ,
            "TipoOperacao" ,
            "TipoGrupo" ,
            "TipoContabil" ,
            "VisualizaMovimento" ,
            "Ativo" ,
            "Ordem" ,
            "Nivel" },
           columnTypes: new string[]
           {"uuid",
            "character varying(150)",
            "character varying(1)",
            "integer",
            "integer",
            "boolean",
            "boolean",
            "integer",
            "integer" },
           values: new object[]
           {
                        conta.Id,
                        conta.NomeGrupo,
                        conta.TipoOperacao,
                        (int)conta.TipoGrupo,
                        (int)conta.TipoContabil,
                        conta.VisualizaMovimento,
                        conta.Ativo,
                        0,
                        0,
           }

       );
    }
  }
}
