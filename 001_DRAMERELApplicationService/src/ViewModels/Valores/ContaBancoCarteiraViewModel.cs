/*
 * Holds a bank account's carteira settings: remessa and retorno paths, carteira and convênio
 * codes, last remessa and boleto counters, interest, fine, protest days and instructions.
 */
namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class ContaBancoCarteiraViewModel
    {
        public string CaminhoRemessa { get; set; }
        public string CaminhoRetorno { get; set; }
        public string Carteira { get; set; }
        public string CarteiraVariacao { get; set; }
        public string CodigoConvenio { get; set; }
        public int UltimaRemessa { get; set; }
        public decimal JurosDemora { get; set; }
        public decimal Multa { get; set; }
        public byte DiasProtesto { get; set; }
        public string Instrucoes { get; set; }
        public int UltimoBoleto { get; set; }
    }
}
