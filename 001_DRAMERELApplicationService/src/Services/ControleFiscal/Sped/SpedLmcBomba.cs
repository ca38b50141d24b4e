/*
 * Holds one pump's identification with its seals and nozzles. It renders the 1350 line, one 1360
 * line per seal and one 1370 line per nozzle.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedLmcBomba
    {
        public SpedLmcBomba(string numeroSerie, string fabricante, string modelo, int tipoMedicao)
        {
            TipoMedicao = tipoMedicao;
            NumeroSerie = numeroSerie;
            Fabricante = fabricante;
            Modelo = modelo;
        }

        #region Propriedades

        public int TipoMedicao { get; set; }
        public string NumeroSerie { get; set; }
        public string Fabricante { get; set; }
        public string Modelo { get; set; }
        /// <summary>
        /// The constructor creates neither Lacres nor Bicos, so Registro1360 and Registro1370 throw
        /// until both are assigned. Both rebuild their lists on each read.
        /// </summary>
        public List<SpedLmcBombaLacre> Lacres { get; set; }
        public List<SpedLmcBombaBico> Bicos { get; set; }

        #endregion

        #region Registros

        public string Registro1350
            => $"|{"1350"}|{NumeroSerie}|{Fabricante}|{Modelo}|{TipoMedicao}|";
        public List<string> Registro1370
            => Bicos.Select(x => x.Registro1370).ToList();
        public List<string> Registro1360 => Lacres.Select(x => x.Registro1360).ToList();

        #endregion
    }
}
