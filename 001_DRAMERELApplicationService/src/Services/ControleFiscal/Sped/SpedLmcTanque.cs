/*
 * Balances one tank's stock and renders the balance as a pipe-delimited 1310 record. Opening stock
 * plus receipts gives the available volume. Summed nozzle sales are taken from that to get book
 * stock. Book stock is then compared with the measured closing stock to give a loss or a surplus.
 */
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedLmcTanque
    {
        public SpedLmcTanque(string numeroTanque, decimal estoqueAbertura, decimal volumeEntrada, decimal estoqueFisicoFechamento)
        {
            NumeroTanque = numeroTanque;
            EstoqueAbertura = estoqueAbertura;
            VolumeEntrada = volumeEntrada;
            EstoqueFisicoFechamento = estoqueFisicoFechamento;
            Bicos = new List<SpedLmcBico>();
        }

        public string NumeroTanque { get; set; }
        public decimal EstoqueAbertura { get; set; }
        public decimal VolumeEntrada { get; set; }
        public decimal EstoqueFisicoFechamento { get; set; }
        public decimal VolumeDisponivel => EstoqueAbertura + VolumeEntrada;
        /// <summary>
        /// Recomputed on each read from the current Bicos list, so nozzles added later change every
        /// derived value.
        /// </summary>
        public decimal VolumeSaida { get => Bicos.Sum(x => x.Vendas); }
        public decimal EstoqueEscritural => VolumeDisponivel - VolumeSaida;

        /// <summary>
        /// Book 1000.000 against measured 980.000 gives a loss of 20.000 and a surplus of 0, so at
        /// most one of the two is nonzero.
        /// </summary>
        public decimal Perdas
        {
            get
            {
                var v = EstoqueEscritural - EstoqueFisicoFechamento;
                if (v < 0) return 0;
                return v;
            }
        }

        public decimal Sobras
        {
            get
            {
                var v = EstoqueFisicoFechamento - EstoqueEscritural;
                if (v < 0) return 0;
                return v;
            }
        }

        public List<SpedLmcBico> Bicos { get; set; }

        /// <summary>
        /// Each 0.000 pattern gives three decimals with no group separators. The '#' count caps no
        /// digits, and the decimal mark follows the current culture.
        /// </summary>
        public string Registro1310 => $"|1310|{NumeroTanque}" +
            $"|{EstoqueAbertura.ToString("##############0.000")}" +
            $"|{VolumeEntrada.ToString("#############0.000")}" +
            $"|{VolumeDisponivel.ToString("############0.000")}" +
            $"|{VolumeSaida.ToString("##########0.000")}" +
            $"|{EstoqueEscritural.ToString("##########0.000")}" +
            $"|{Perdas.ToString("#########0.000")}" +
            $"|{Sobras.ToString("##########0.000")}" +
            $"|{EstoqueFisicoFechamento.ToString("##########0.000")}|";
    }
}
