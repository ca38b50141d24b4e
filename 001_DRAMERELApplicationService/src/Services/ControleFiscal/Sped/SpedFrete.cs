/*
 * Holds one freight document's dates, value, ICMS rate, CFOP, routing codes and issuer. It renders
 * them as a D100 line and a D190 line that share the same value and the same ICMS calculation.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedFrete
    {
        #region Distribuição

        public DateTime DataNota { get; set; }

        public DateTime DataEntrega { get; set; }

        public decimal Valor { get; set; }

        public decimal Icms { get; set; }

        public string ContaAnalitica { get; set; }

        public string Cfop { get; set; }

        public string OrigemCodigoIbge { get; set; }

        public string DestinoCodigoIbge { get; set; }

        /// <summary>
        /// Backed by _modelo, which starts as 57, so the model stays 57 unless a caller sets
        /// another.
        /// </summary>
        public string Modelo { get { return _modelo; } set { _modelo = value; } }

        #endregion

        #region Fiscal

        public int NumeroNota { get; set; }

        public int Serie { get; set; }

        public string ChaveAcesso { get; set; }

        public Guid PessoaId { get; set; }

        public decimal ValorIcms { get; set; }

        #endregion

        #region Registros

        /// <summary>
        /// Valor fills three money fields. The ICMS amount is Valor × Icms / 100 rounded with
        /// ArredondaEAuditor, so Valor 1000 with Icms 12 gives 120.00. The fixed 0,00 uses a comma,
        /// while the formatted numbers follow the current culture.
        /// </summary>
        public string RegistroD100() => String.Format("|{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}|{11}|{12}|{13}|{14}|{15}|{16}|{17}|{18}|{19}|{20}|{21}|{22}|{23}|{24}|",
               "D100", "0", "1", PessoaId.ToString(), Modelo, "00", Serie, "", NumeroNota, ChaveAcesso, DataNota.ToString("ddMMyyyy"), DataEntrega.ToString("ddMMyyyy"), "0", "", Valor.ToString("##############0.00"), "0", "1", Valor.ToString("##############0.00"), Valor.ToString("##############0.00"),
               (Valor * Icms / 100).ArredondaEAuditor().ToString("###########0.00"), "0,00", "", ContaAnalitica, OrigemCodigoIbge, DestinoCodigoIbge);

        public string RegistroD190() => string.Format("|{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|", "D190", "090", Cfop, Icms.ToString("##0.00"), Valor.ToString("#######0.00"), Valor.ToString("########0.00"),
            (Valor * Icms / 100).ArredondaEAuditor().ToString("########0.00"), "0,00", "");
        #endregion

        #region Variáveis privadas

        private string _modelo = "57";

        #endregion
    }
}
