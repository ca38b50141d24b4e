/*
 * Aggregates a product's tanks for one closing date into the 1300 fuel-movement line. Every total
 * is summed from Tanques on each read, and an empty list gives zeros.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedLmc
    {
        public SpedLmc(Guid produtoId, DateTime dataFechamento)
        {
            ProdutoId = produtoId;
            DataFechamento = dataFechamento;
            Tanques = new List<SpedLmcTanque>();
        }

        #region Propriedades

        public Guid ProdutoId { get; set; }
        public DateTime DataFechamento { get; set; }
        public List<SpedLmcTanque> Tanques { get; set; }
        public decimal EstoqueAbertura => Tanques.Sum(x => x.EstoqueAbertura);
        public decimal VolumeEntrada => Tanques.Sum(x => x.VolumeEntrada);
        /// <summary>
        /// The derived totals chain from the sums. Opening stock 5000 plus entries 3000 gives 8000
        /// available, and after 6500 out, the book stock is 1500.
        /// </summary>
        public decimal VolumeDisponivel => EstoqueAbertura + VolumeEntrada;
        public decimal VolumeSaida => Tanques.Sum(x => x.VolumeSaida);
        public decimal EstoqueEscritural => VolumeDisponivel - VolumeSaida;
        public decimal Perdas => Tanques.Sum(x => x.Perdas);
        public decimal Sobras => Tanques.Sum(x => x.Sobras);
        public decimal EstoqueFisicoFechamento => Tanques.Sum(x => x.EstoqueFisicoFechamento);

        #endregion

        #region Registros

        /// <summary>
        /// All quantities print with three decimals, in this order: opening, entries, available,
        /// outputs, book stock, losses, gains and physical closing.
        /// </summary>
        public string Registro1300
            => $"|{"1300"}|{ProdutoId}|{FuncoesSped.FormatoData(DataFechamento)}|{EstoqueAbertura.ToString("##############0.000")}|{VolumeEntrada.ToString("#################0.000")}|{VolumeDisponivel.ToString("##############0.000")}|{VolumeSaida.ToString("##############0.000")}|{EstoqueEscritural.ToString("##############0.000")}|{Perdas.ToString("##############0.000")}|{Sobras.ToString("##############0.000")}|{EstoqueFisicoFechamento.ToString("##############0.000")}|";

        #endregion
    }
}
