using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Margin and sale price of a product in one price table. Setting Lucro or PrecoVenda to a
    /// different value raises LucroAlterado or PrecoVendaAlterado.
    /// </summary>
    public class ProdutoTabelaPrecoValorViewModel
    {
        private decimal _lucro;
        private decimal _precoVenda;

        public event EventHandler LucroAlterado;
        public event EventHandler PrecoVendaAlterado;

        public Guid ProdutoId { get; set; }
        public Guid TabelaPrecoId { get; set; }
        public string NomeTabela { get; set; }

        public decimal Lucro
        {
            get => _lucro;
            set
            {
                if (_lucro == value)
                    return;
                _lucro = value;
                LucroAlterado?.Invoke(this, EventArgs.Empty);
            }
        }

        public decimal PrecoVenda
        {
            get => _precoVenda;
            set
            {
                if (_precoVenda == value)
                    return;
                _precoVenda = value;
                PrecoVendaAlterado?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
