using System;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Quantity of one product sold during a register shift; mapped from VendaItemViewCommand.
    /// </summary>
    public class CaixaFechamentoProdutoVendidoViewModel
    {
        public Guid ProdutoId { get; set; }
        public string NomeProduto { get; set; }
        public decimal Quantidade { get; set; }
    }
}
