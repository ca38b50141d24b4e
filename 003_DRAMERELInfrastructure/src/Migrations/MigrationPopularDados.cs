/*
 * Seeds the initial data of a new database through one migration builder. It loads the city list
 * from an embedded resource line by line, then creates one SISTEMA record whose Id is shared by
 * Pessoa, Funcionario, Usuario and Cliente. It adds the standard account groups through
 * ContaGrupoMigration and writes the fixed list of card brands. Every insert is queued on the same
 * MigrationBuilder, and EF Core runs migration operations in the order they were added, so the
 * cities go in before the person row that points at one of them.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.Core.Criptografia;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Infrastructure.Properties;
using System;
using System.IO;
using System.Text;

namespace DRAMEREL.Infrastructure.Migrations
{
  /// <summary>
  /// Holds no fields; all of the work is done by the static Executar.
  /// </summary>
  public class MigrationPopularDados
  {
    /// <summary>
    /// Takes the builder by ref, like the other migration helpers, and passes it on by ref to
    /// ContaGrupoMigration. Nothing here replaces the builder, so every operation ends up on the
    /// caller's instance.
    /// </summary>
    public static void Executar(ref MigrationBuilder migrationBuilder)
    {
      #region Cidades
      // The Cidades resource is a single text string. It is turned into bytes and wrapped in a
      // stream only so that StreamReader can split it into lines.
      MemoryStream memoryStreamCidades = new MemoryStream(Encoding.Default.GetBytes(Resources.Cidades));

      // The reader uses its default settings, so it detects a byte order mark if one is present
      // and otherwise decodes the bytes as UTF-8.
      StreamReader streamReaderCidades = new StreamReader(memoryStreamCidades);

      // Peek returns -1 once the stream is exhausted, so the loop reads every line, including a
      // last line that has no line break.
      while (streamReaderCidades.Peek() > -1)
      {
        // Trimming removes surrounding whitespace, so a line holding only spaces becomes empty and
        // is skipped below.
        string strDados = streamReaderCidades.ReadLine().Trim();

        // Blank lines, including an empty line at the end of the resource, produce no insert.
        if (strDados != "")
        {
          // Each line holds four pipe-separated fields in the order Id, CodigoIbge, NomeCidade,
          // UF; a line of the form "<guid>|<code>|<name>|<uf>" gives a Guid key and three strings.
          // A line with fewer than four fields throws IndexOutOfRangeException, and a first field
          // that is not a GUID throws FormatException. Any field after the fourth is ignored.
          string[] dadaCidade = strDados.Split('|');

          // No column types are given here, so EF Core takes them from the target model for the
          // Cidade table. CodigoIbge and UF are passed exactly as the strings read from the line.
          migrationBuilder.InsertData(
               table: "Cidade",
               columns: new string[]
               {"Id",
                "CodigoIbge",
                "NomeCidade",
                "UF", },
               values: new object[]
               {
                            new Guid(dadaCidade[0]),
                            dadaCidade[1],
                            dadaCidade[2],
                            dadaCidade[3],
               }

           );
        }

      }

      // Closing the reader also closes the memory stream under it.
      streamReaderCidades.Close();

      #endregion

      #region Inserção Cliente/Funcionario/Usuario Sistema

      // The key is requested each time this method runs. It is stored in the Usuario row next to
      // the password it was used for, so the pair stays together.
      string keyCrypto = Cryptografia.ChaveCriptografiaRandomica();

      // EncryptStringAES is called after the key is obtained because it needs that key. The Senha
      // column then receives its output, not the literal.
      string senha = Cryptografia.EncryptStringAES("<SENHA_SISTEMA>", keyCrypto);

      // The SISTEMA person, employee, user and client all use the same Id, and
      // Funcionario.PessoaId, Usuario.FuncionarioId and Cliente.PessoaId point back to it. The
      // rows are queued in the order Pessoa, Funcionario, Usuario, Cliente, so each referenced Id
      // is already present when a row points at it. CidadeId is a fixed key that is expected to
      // match one of the cities loaded above.
      migrationBuilder.InsertData(
          table: "Pessoa",
          columns: new string[]
          {"Id",
                "Nome",
                "Apelido" ,
                "CidadeId"},
          values: new object[]
          {
                        Guid.Empty,
                        "SISTEMA",
                        "SISTEMA",
                        new Guid("6cb31926-02d0-4651-9ad0-f28982968563")
          }
      );

      // The Funcionario row reuses the shared Id both as its own key and as PessoaId. DataAdmissao
      // is the date on which the migration is applied, not a fixed date, and Salario is 0.
      migrationBuilder.InsertData(
          table: "Funcionario",
          columns: new string[]
          {"Id",
                "PessoaId",
                "DataAdmissao",
                "Salario"},
          values: new object[]
          {
                        Guid.Empty,
                        Guid.Empty,
                        DateTime.Today,
                        0,
          },
          // The column type is given because DataAdmissao is a local date: read from the target
          // model alone, the column would be timestamp with time zone, which takes UTC values only.
          columnTypes: new string[] { "uuid", "uuid", "timestamp without time zone", "numeric" }
      );

      // TipoUsuario is stored as the integer value of TipoUsuarioENUM.System.
      migrationBuilder.InsertData(
          table: "Usuario",
          columns: new string[]
          {"Id",
                "FuncionarioId",
                "Login",
                "Senha",
                "ChaveCriptografia",
                "TipoUsuario"
                },
          values: new object[]
          {
                        Guid.Empty,
                        Guid.Empty,
                        "SISTEMA",
                        senha,
                        keyCrypto,
                        (int)TipoUsuarioENUM.System
          }

      );

      // The SISTEMA client is created unblocked, with zero credit limit and zero FormaFechamento
      // and DiaFechamento. No column types are given, so they come from the model.
      migrationBuilder.InsertData(
          table: "Cliente",
          columns: new string[]
          {"Id",
                "PessoaId",
                "LimiteCredito" ,
                "Bloqueado" ,
                "FormaFechamento" ,
                "DiaFechamento"},
          values: new object[]
          {
                        Guid.Empty,
                        Guid.Empty,
                        0,
                        false,
                        0,
                        0,
          }

      );

      #endregion

      #region Contagem dos Grupos de Valores

      // Each factory method builds one ContaGrupo whose Id and settings come from the domain, and
      // AdicionarContaGrupo writes it with Ordem and Nivel set to 0. Sixteen groups are added, in
      // this order.
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoVendaVista());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoVendaCheque());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoVendaPrazo());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoVendaCartao());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoRecargaCelular());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoCompras());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoJuros());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoDesconto());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoTransferencia());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoDiferencaCaixa());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoTarifaCartao());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoSangria());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoSuprimento());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoEnergia());
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoTelefone());
      // A group that exists in ContaGrupoFatory is not seeded unless a call for it is placed in
      // this list.
      ContaGrupoMigration.AdicionarContaGrupo(ref migrationBuilder, ContaGrupo.ContaGrupoFatory.ContaGrupoFrete());

      #endregion


      #region Bandeiras de cartão

      // Card brands use fixed integer Ids from 1 to 28 plus 99, 29 rows in all. CodigoBandeiraNota
      // equals the Id for the first four brands (1 to 4); every brand from ELO on gets 99.
      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        1,
                        "VISA",
                        1
          }
      );

      // Each brand is a separate InsertData with the same three columns; only the values change.
      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        2,
                        "MASTERCARD",
                        2
          }
      );

      // Because Ids are given explicitly rather than generated, a brand keeps the same Id in every
      // database created from this migration.
      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        3,
                        "AMERICAN EXPRESS" ,
                        3
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        4,
                        "SOROCRED",
                        4
          }
      );

      // From here on CodigoBandeiraNota is 99, so many brands share that code and it cannot be
      // used to tell them apart.
      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        5,
                        "ELO",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        6,
                        "AURA",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        7,
                        "CUPOM ELETRONICO",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        8,
                        "TICKET",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        9,
                        "SICREDI",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        10,
                        "CONVENIO",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        11,
                        "RECORRENTE" ,
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        12,
                        "ESPLANADA",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        13,
                        "EXPLANADA",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        14,
                        "DACASA",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        15,
                        "FIC FLEX",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        16,
                        "TITULO",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        17,
                        "BRADESCARD",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        18,
                        "DINERS CLUB",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        19,
                        "AGIPLAN",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        20,
                        "CUP",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        21,
                        "LOSANGO",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        22,
                        "HIPERCARD" ,
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        23,
                        "CABAL",
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        24,
                        "CREDITO DIGITAL" ,
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        25,
                        "BANESCARD" ,
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        26,
                        "CREDSYSTEM" ,
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        27,
                        "CREDZ" ,
                        99
          }
      );

      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        28,
                        "SODEXO" ,
                        99
          }
      );

      // OUTROS takes Id 99, which leaves 29 to 98 unused, and like the brands after SOROCRED its
      // CodigoBandeiraNota is 99.
      migrationBuilder.InsertData(
          table: "CartaoBandeira",
          columns: new string[]
          {"Id",
                "NomeBandeira",
                "CodigoBandeiraNota" },
          values: new object[]
          {
                        99,
                        "OUTROS",
                        99
          }
      );

      #endregion

    }
  }
}
