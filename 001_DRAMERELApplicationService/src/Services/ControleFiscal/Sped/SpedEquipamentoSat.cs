/*
 * Tracks one SAT device's serial number, issue date, the range of document numbers it issued and
 * the products it sold. It renders the C860 summary line and the item totals grouped for the C870
 * lines.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedEquipamentoSat
    {
        public SpedEquipamentoSat(string numeroSerie, DateTime dataEmissao)
        {
            NumeroSerie = numeroSerie;
            DataEmissao = dataEmissao;
            // Starts high so the first AtribuiNumero call always lowers it. NumeroFinal starts at
            // 0, so if AtribuiNumero is never called, C860 prints 999999999 and 000000.
            NumeroInicial = 999999999;
            Produtos = new List<SpedNotaFiscalProduto>();
        }

        #region Propriedades

        public string NumeroSerie { get; set; }
        public DateTime DataEmissao { get; set; }
        public int NumeroInicial { get; set; }
        public int NumeroFinal { get; set; }
        public List<SpedNotaFiscalProduto> Produtos { get; set; }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Reatribui o número inicial e número final do equipamento.
        /// </summary>
        public void AtribuiNumero(int numero)
        {
            if (numero < NumeroInicial) NumeroInicial = numero;
            if (numero > NumeroFinal) NumeroFinal = numero;
        }

        public string RegistroC860()
            => string.Format("|{0}|{1}|{2}|{3}|{4}|{5}|", "C860", "59", NumeroSerie, DataEmissao.ToString("ddMMyyyy"), NumeroInicial.ToString("000000"), NumeroFinal.ToString("000000"));

        /// <summary>
        /// Rows merge when they share product, CFOP, PIS/COFINS CST, account, revenue nature and
        /// both rates. Each row adds quantity × price − discount + other charges, so 2 × 10.00 −
        /// 1.00 + 0.50 gives 19.50. Discounts are also summed separately.
        /// </summary>
        public List<SpedEquipamentoSatItem> ItensSat() => Produtos.GroupBy(x => new
        {
            x.ProdutoId,
            x.Cfop,
            x.CstPisCofins,
            x.ContaAnalitica,
            x.NaturezaReceitaPisCofins,
            x.AliquotaPis,
            x.AliquotaCofins
        }).Select(x => new SpedEquipamentoSatItem
        (x.Key.ProdutoId, x.Key.Cfop, x.Sum(s => s.Quantidade * s.Preco - s.Desconto + s.Outros), x.Sum(s => s.Desconto), x.Key.CstPisCofins, x.Key.AliquotaPis, x.Key.AliquotaCofins, x.Key.ContaAnalitica, x.Key.NaturezaReceitaPisCofins)).ToList();

        #endregion
    }
}
