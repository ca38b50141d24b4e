/*
 * Immutable SMTP settings: the public constructor sets them once and the private setters keep them
 * fixed.
 */
namespace DRAMEREL.Domain.Core.ValueObjects
{
    /// <summary>
    /// SMTP settings of a company, stored in the company's own row.
    /// </summary>
    public class ConfiguracaoServidorEmail
    {
        /// <summary>
        /// Leaves every property at its default: null text, port 0 and false.
        /// </summary>
        protected ConfiguracaoServidorEmail()
        {
        }

        /// <summary>
        /// Stores each argument as given, with no checks, so a null server, an empty e-mail or port
        /// 0 are all accepted.
        /// </summary>
        public ConfiguracaoServidorEmail(string servidorSmtp, int porta, bool requerConexaoSeguraSslTls, string email, string usuario, string senha)
        {
            ServidorSmtp = servidorSmtp;
            Porta = porta;
            RequerConexaoSeguraSslTls = requerConexaoSeguraSslTls;
            Email = email;
            Usuario = usuario;
            Senha = senha;
        }

        public string ServidorSmtp { get; private set; }
        public int Porta { get; private set; }
        public bool RequerConexaoSeguraSslTls { get; private set; }
        public string Email { get; private set; }
        public string Usuario { get; private set; }
        public string Senha { get; private set; }
    }
}
