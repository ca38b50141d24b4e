namespace DRAMEREL.ApplicationService.ViewModels.Configuracao
{
    /// <summary>
    /// Per-company choice of the files sent to the accountant and the address they go to.
    /// </summary>
    public class ConfiguracaoEnvioArquivosContadorViewModel
    {
        public byte EmpresaId { get; set; }
        public string EmailDestinatario { get; set; }
        public bool XmlCompras { get; set; }
        public bool XmlNFes { get; set; }
        public bool XmlNFCes { get; set; }
        public bool XmlCFeSat { get; set; }
        public bool SpedFiscal { get; set; }
        public bool SpedFiscalEstoqueMensal { get; set; }
        public bool SpedContribuicoes { get; set; }
        public bool RelatorioPosicaoEstoque { get; set; }
        public bool RelatorioLucratividade { get; set; }
        public bool RelatorioProdutosVendidosPorTributo { get; set; }
        public bool ResumoLmc { get; set; }
    }
}
