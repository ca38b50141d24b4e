namespace DRAMEREL.ApplicationService.ViewModels.Configuracao
{
    /// <summary>
    /// Data a product label prints, used as sample data when a label layout is designed.
    /// </summary>
    public class EtiquetaProdutoViewModel
    {
        public int CodigoProduto { get; set; }
        public string NomeProduto { get; set; }
        public string CodigoBarra { get; set; }
        public string UnidadeId { get; set; }
        public string CodigoReferencia { get; set; }
        public decimal PrecoVendaVista { get; set; }
        public decimal PrecoVendaPrazo { get; set; }
        public string TextoEtiqueta { get; set; }
    }
}
