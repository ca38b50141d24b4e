/*
 * Checks the database the fixture built. Every migration defined in code is applied. Every table
 * and column in the EF Core model exists in PostgreSQL with the same store type and nullability.
 * The seed rows that the code looks up are present.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Xunit;

namespace DRAMEREL.Tests.Banco
{
    /// <summary>
    /// The database that the start check built with the program's own migrations.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class EsquemaTests
    {
        private readonly BancoFixture _banco;

        public EsquemaTests(BancoFixture banco)
        {
            _banco = banco;
        }

        [Fact]
        public void Todas_as_migracoes_foram_aplicadas()
        {
            // If the start raised notifications, the database may not have been built, so this is
            // checked before anything else.
            Assert.Empty(_banco.NotificacoesInicio);
            using var escopo = _banco.Provedor.CreateScope();
            var repositorio = escopo.ServiceProvider.GetRequiredService<IMigrationRepository>();
            Assert.Empty(repositorio.GetPendingMigrations());
            // Equal counts show that the number of applied migrations matches the number defined
            // in code.
            Assert.Equal(repositorio.GetMigrations().Count(), repositorio.GetAppliedMigrations().Count());
        }

        [Fact]
        public void Cada_tabela_e_coluna_do_modelo_existe_com_o_tipo_e_a_nulidade_do_modelo()
        {
            // Maps (table, column) to the database's type text and nullability, so the model loop
            // can look up each column in one step.
            var colunas = new Dictionary<(string, string), (string Tipo, bool Nula)>();
            using (var conexao = new NpgsqlConnection(_banco.ConnectionString))
            {
                conexao.Open();
                // Reads the user columns (attnum > 0, not dropped) of ordinary tables (relkind
                // 'r') in the public schema; format_type includes modifiers such as length, so the
                // text can be compared with StoreType, and NOT attnotnull gives nullability.
                using var comando = new NpgsqlCommand(
                    "SELECT c.relname, a.attname, format_type(a.atttypid, a.atttypmod), NOT a.attnotnull " +
                    "FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace " +
                    "WHERE n.nspname = 'public' AND c.relkind = 'r' AND a.attnum > 0 AND NOT a.attisdropped", conexao);
                using var leitor = comando.ExecuteReader();
                while (leitor.Read())
                    colunas[(leitor.GetString(0), leitor.GetString(1))] = (leitor.GetString(2), leitor.GetBoolean(3));
            }

            var diferencas = new List<string>();
            // The context is built without DI and used only to read its relational model.
            using var contexto = new DRAMERELContext();
            // Only model-to-database differences are checked; columns that exist in the database
            // but not in the model are not reported.
            foreach (var tabela in contexto.Model.GetRelationalModel().Tables)
            {
                foreach (var coluna in tabela.Columns)
                {
                    // A missing column and a type or nullability mismatch are both collected, so
                    // one failed assert lists every difference at once.
                    if (!colunas.TryGetValue((tabela.Name, coluna.Name), out var banco))
                        diferencas.Add($"falta {tabela.Name}.{coluna.Name}");
                    else if (banco.Tipo != coluna.StoreType || banco.Nula != coluna.IsNullable)
                        diferencas.Add($"{tabela.Name}.{coluna.Name}: modelo {coluna.StoreType} {(coluna.IsNullable ? "null" : "not null")}, banco {banco.Tipo} {(banco.Nula ? "null" : "not null")}");
                }
            }

            Assert.Empty(diferencas);
        }

        [Fact]
        public void Dados_iniciais_que_o_codigo_usa_estao_no_banco()
        {
            // The SISTEMA user must authenticate with the fixture password.
            var sistema = _banco.Consultar<IUsuarioRepository, Usuario>(r => r.Autenticar("SISTEMA", BancoFixture.SenhaSistema));
            Assert.NotNull(sistema);

            // The consumer client that the code refers to by Cliente.Factory.ConsumidorId must be
            // seeded.
            Assert.NotNull(_banco.Consultar<IClienteRepository, Cliente>(r => r.RecuperarPorId(Cliente.Factory.ConsumidorId)));

            using var contexto = new DRAMERELContext();
            // This is an exact count, so any change to the city seed data makes this line fail.
            Assert.Equal(5570, contexto.Cidades.Count());
            Assert.NotNull(contexto.Cidades.Find(BancoFixture.CidadeId));
        }
    }
}
