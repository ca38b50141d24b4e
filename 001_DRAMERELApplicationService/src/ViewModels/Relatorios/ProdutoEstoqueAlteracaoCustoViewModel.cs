/*
 * Holds one price change: when it was made, where it came from, which kind of price it touched,
 * who made it, and the price before and after.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// One change of a stock row's price, with who made it and when.
    /// </summary>
    public class ProdutoEstoqueAlteracaoCustoViewModel
    {
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime DataLancamento { get; set; }

        public EOrigemAlteracaoPreco OrigemAlteracaoPreco { get; set; }
        public ETipoPrecoAlterado TipoPrecoAlterado { get; set; }
        public string Usuario { get; set; }

        /// <summary>
        /// The change is PrecoAtual minus PrecoAnterior, so going from 10.00 to 12.50 is a rise of
        /// 2.50.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoAnterior { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoAtual { get; set; }
    }
}
