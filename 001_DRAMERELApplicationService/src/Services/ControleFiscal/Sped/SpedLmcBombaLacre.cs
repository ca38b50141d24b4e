/*
 * Holds a seal number and the date it was applied, and renders them as a pipe-delimited 1360
 * record line.
 */
using System;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedLmcBombaLacre
    {
        public SpedLmcBombaLacre(string numeroLacre, DateTime dataAplicacao)
        {
            NumeroLacre = numeroLacre;
            DataAplicacao = dataAplicacao;
        }

        public string NumeroLacre { get; set; }
        public DateTime DataAplicacao { get; set; }

        /// <summary>
        /// The date text comes only from FuncoesSped.FormatoData, so changing that helper changes
        /// this field.
        /// </summary>
        public string Registro1360 => $"|1360|{NumeroLacre}|{FuncoesSped.FormatoData(DataAplicacao)}|";
    }
}
