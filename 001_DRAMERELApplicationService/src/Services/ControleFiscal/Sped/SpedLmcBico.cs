/*
 * Holds one nozzle's meter readings, calibration volume and intervention details, and renders them
 * as a 1320 line with the derived sales volume.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedLmcBico
    {
        public SpedLmcBico(string numeroBico, decimal leituraInicial, decimal leituraFinal, decimal afericao, int numeroIntervencao, string motivoIntervencao, string nomeInterventor, string cnpjInterventor, string cpfInterventor)
        {
            NumeroBico = numeroBico;
            LeituraInicial = leituraInicial;
            LeituraFinal = leituraFinal;
            Afericao = afericao;
            NumeroIntervencao = numeroIntervencao;
            MotivoIntervencao = motivoIntervencao;
            NomeInterventor = nomeInterventor;
            CnpjInterventor = cnpjInterventor;
            CpfInterventor = cpfInterventor;
        }

        #region Propriedades

        public string NumeroBico { get; set; }
        public decimal LeituraInicial { get; set; }
        public decimal LeituraFinal { get; set; }
        public decimal Afericao { get; set; }
        public int NumeroIntervencao { get; set; }
        public string MotivoIntervencao { get; set; }
        public string NomeInterventor { get; set; }
        public string CnpjInterventor { get; set; }
        public string CpfInterventor { get; set; }
        /// <summary>
        /// Sales are the meter difference minus the calibration volume. Readings of 12000.000 and
        /// 12500.000 with 20.000 calibrated give 480.000, and a reading that goes down yields a
        /// negative value.
        /// </summary>
        public decimal Vendas { get { return LeituraFinal - LeituraInicial - Afericao; } }

        #endregion

        #region Registros

        /// <summary>
        /// The final reading is written before the initial one, followed by calibration and sales,
        /// all with three decimals. The intervention fields are written as given.
        /// </summary>
        public string Registro1320
            => $"|{"1320"}|{NumeroBico}|{NumeroIntervencao}|{MotivoIntervencao}|{NomeInterventor}|{CnpjInterventor}|{CpfInterventor}|{LeituraFinal.ToString("############0.000")}|{LeituraInicial.ToString("##############0.000")}|{Afericao.ToString("#######0.000")}|{Vendas.ToString("###############0.000")}|";

        #endregion
    }
}
