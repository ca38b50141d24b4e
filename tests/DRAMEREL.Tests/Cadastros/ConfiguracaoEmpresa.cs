using DRAMEREL.Tests.Banco;
using Npgsql;

namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// Company 1's settings live in its row (the handlers read them from there, not from LoginCache):
    /// a test sets one and gives back the value it had.
    /// </summary>
    internal static class ConfiguracaoEmpresa
    {
        public static object Trocar(BancoFixture banco, string coluna, object valor)
        {
            using var conexao = new NpgsqlConnection(banco.ConnectionString);
            conexao.Open();
            using var comando = new NpgsqlCommand($"UPDATE \"Empresa\" e SET \"{coluna}\" = @valor FROM \"Empresa\" a WHERE e.\"Id\" = 1 AND a.\"Id\" = 1 RETURNING a.\"{coluna}\"", conexao);
            comando.Parameters.AddWithValue("valor", valor ?? DBNull.Value);
            var anterior = comando.ExecuteScalar();
            return anterior is DBNull ? null : anterior;
        }
    }
}
