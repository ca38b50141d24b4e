/*
 * Holds the options for producing a SPED file, with defaults set in the constructor from a single
 * flag. That flag turns off purchase lookup when true and fixes the kind of file for the object's
 * lifetime, since its setter is private.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class SpedConfiguracaoViewModel
    {

        public SpedConfiguracaoViewModel(bool contribuicoes)
        {
            Contribuicoes = contribuicoes;
            BuscarCompras = !contribuicoes;
            FinalidadeArquivo = ESpedFinalidadeArquivo.RemessaOriginal;
            PerfilApuracao = "A";

            // The default period is the whole previous month: step back one month, snap to day 1,
            // then add the month's length minus one.
            DataInicial = DateTime.Today.AddMonths(-1);
            DataInicial = new DateTime(DataInicial.Year, DataInicial.Month, 1);
            // For a February in a leap year, DaysInMonth gives 29, so 28 days are added and
            // DataFinal lands on the 29th at midnight.
            DataFinal = DataInicial.AddDays(DateTime.DaysInMonth(DataInicial.Year, DataInicial.Month) - 1);
        }

        public bool Contribuicoes { get; private set; }

        /// <summary>
        /// Both period dates render as day/month/year.
        /// </summary>
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataInicial { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataFinal { get; set; }

        public ESpedFinalidadeArquivo FinalidadeArquivo { get; set; }

        public bool BuscarCompras { get; set; }

        public bool IncluirC170NotasProprias { get; set; }

        public bool ArquivoComInventario { get; set; }

        public bool FormatoContmatic { get; set; }

        public Guid? InventarioId { get; set; }

        public bool IncluirItensSemEstoqueInventario { get; set; }

        public string PerfilApuracao { get; set; }

        public bool InventarioSomenteCombustivel { get; set; }

        public bool SomenteInventario { get; set; }

    }
}
