/*
 * Keeps a product's sale price in one price table consistent with two margins: Lucro over the
 * average cost and LucroCompra over the purchase cost. No cost is stored, and each read raises an
 * event whose handlers fill a ref decimal. With no handler, the cost reads as zero and the
 * matching margin is left untouched. Setting a margin derives the price and then the other margin,
 * while setting the price derives both margins.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleCompra.Enums;
using System;


namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class CompraProdutoPrecoVendaViewModel
    {
        private decimal _lucroCompra;
        private decimal _lucro;
        private decimal _precoVenda;

        /// <summary>
        /// Handlers write the cost into the ref argument, which starts at zero, and with several
        /// handlers each one sees the value the previous one left.
        /// </summary>
        public delegate void SolicitarPrecoCustoDelegate(ref decimal precoCusto);
        public event SolicitarPrecoCustoDelegate SolicitarPrecoCustoCompra;
        public event SolicitarPrecoCustoDelegate SolicitarPrecoCustoMedio;

        public bool PrecoVendaAlterado => PrecoVenda != PrecoVendaAnterior;

        private EAtualizacaoPrecoVenda _atualizacaoPrecoVenda = EAtualizacaoPrecoVenda.ManterLucro;

        public EAtualizacaoPrecoVenda AtualizacaoPrecoVenda
        {
            get => _atualizacaoPrecoVenda;
            set
            {
                _atualizacaoPrecoVenda = value;
                // ManterLucro sets Lucro back to LucroAnterior, which recomputes the price. Any
                // other value restores PrecoVendaAnterior and recomputes both margins.
                if (_atualizacaoPrecoVenda == EAtualizacaoPrecoVenda.ManterLucro)
                    Lucro = LucroAnterior;
                else
                    PrecoVenda = PrecoVendaAnterior;
            }
        }

        public Guid TabelaPrecoId { get; set; }
        public string NomeTabela { get; set; }
        public decimal LucroAnterior { get; set; }
        public decimal PrecoVendaAnterior { get; set; }

        public decimal PrecoCusto
        {
            get
            {
                var precoCusto = new decimal();
                SolicitarPrecoCustoMedio?.Invoke(ref precoCusto);
                return precoCusto;
            }
        }
        public decimal PrecoCustoCompra
        {
            get
            {
                var precoCusto = new decimal();
                SolicitarPrecoCustoCompra?.Invoke(ref precoCusto);
                return precoCusto;
            }
        }
        public decimal LucroCompra
        {
            get { return _lucroCompra; }
            set
            {
                _lucroCompra = value;

                if (PrecoCustoCompra != 0)
                    AtribuirPrecoVenda(Math.Round(PrecoCustoCompra * (1 + (_lucroCompra / 100)), 2));

                if (PrecoCusto != 0)
                    _lucro = ((PrecoVenda - PrecoCusto) / PrecoCusto) * 100;
            }
        }
        public decimal Lucro
        {
            get { return _lucro; }
            set
            {
                _lucro = value;

                // For example, PrecoCusto 10 and Lucro 25 give 12.50, and with PrecoCustoCompra 8
                // LucroCompra becomes 56.25. _lucro keeps the value as set, even when the price
                // was adjusted.
                if (PrecoCusto != 0)
                    AtribuirPrecoVenda(Math.Round(PrecoCusto * (1 + (_lucro / 100)), 2));

                if (PrecoCustoCompra != 0)
                    _lucroCompra = ((PrecoVenda - PrecoCustoCompra) / PrecoCustoCompra) * 100;
            }
        }

        private void AtribuirPrecoVenda(decimal precoVenda)
        {
            // Splits the price at the first decimal and moves the cent digit up: 1 to 4 become 5,
            // 6 to 8 become 9, and 0, 5 and 9 stay. For example, 12.34 splits into 12.3 and 4,
            // giving 12.35, and 12.37 becomes 12.39. Callers round to two decimals first.
            var preco1 = Math.Truncate(precoVenda * 10) / 10;
            var preco2 = (precoVenda - preco1) * 100;
            if (preco2 > 0 && preco2 < 5)
                preco2 = 5;
            else if (preco2 > 5 && preco2 < 9)
                preco2 = 9;

            precoVenda = preco1 + (preco2 / 100);
            _precoVenda = precoVenda;
        }

        public decimal PrecoVenda
        {
            get { return _precoVenda; }
            set
            {
                // The price is stored as given, without the cent adjustment.
                _precoVenda = value;
                if (PrecoCusto != 0)
                    _lucro = ((value - PrecoCusto) / PrecoCusto) * 100;
                if (PrecoCustoCompra != 0)
                    _lucroCompra = ((value - PrecoCustoCompra) / PrecoCustoCompra) * 100;
            }
        }

        internal void CalcularLucroCompra()
        {
            // Reads the purchase cost once and updates only LucroCompra from the current price.
            var precoCustoCompra = PrecoCustoCompra;
            if (precoCustoCompra != 0)
                _lucroCompra = ((_precoVenda - precoCustoCompra) / precoCustoCompra) * 100;
        }
    }
}
