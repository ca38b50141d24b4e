namespace DRAMEREL.ApplicationService.Handlers
{
    /// <summary>
    /// Addresses of the outside services the code calls, in one place the caller can set. Each defaults to
    /// the address the code had written where it calls the service. Addresses kept in settings (the FiscalUrl
    /// table, the company's settings) are not here.
    /// </summary>
    public static class EnderecosExternos
    {
        public static string ViaCep { get; set; } = "https://viacep.com.br/ws/";
        public static string EanPictures { get; set; } = "http://www.eanpictures.com.br:9000/api/";
        public static string GestorTributario { get; set; } = "http://consultatributos.com.br:8080/api/";
        public static string IBPTax { get; set; } = "https://www.ibptax-downloads.example/ibptax/";
        public static string ListaUrlNFe { get; set; } = "https://nfe-servicos.example/servicos/servicos.asmx/RetornaListaUrlNFe40?chave=API_KEY_PLACEHOLDER&Uf=";
        public static string RecepcaoEventoNacional { get; set; } = "https://www.nfe.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx";
        public static string DistribuicaoDFe { get; set; } = "https://www1.nfe.fazenda.gov.br/NFeDistribuicaoDFe/NFeDistribuicaoDFe.asmx";
        public static string BancoInterBoletos { get; set; } = "https://apis.bancointer.com.br/openbanking/v1/certificado/boletos";
        public static string PixMatera { get; set; } = "https://api.matera.com/pix/";
        /// <summary>
        /// The code names no address for the SPC service: it must be set.
        /// </summary>
        public static string Spc { get; set; }
    }
}
