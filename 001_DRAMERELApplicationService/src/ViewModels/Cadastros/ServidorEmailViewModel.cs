namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// SMTP settings a company sends e-mail with.
    /// </summary>
    public class ServidorEmailViewModel
    {
        public string ServidorSmtp { get; set; }
        public int Porta { get; set; }
        public bool RequerConexaoSeguraSslTls { get; set; }
        public string Email { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
    }
}
