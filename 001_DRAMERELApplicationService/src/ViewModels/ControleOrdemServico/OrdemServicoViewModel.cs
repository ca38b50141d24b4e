using DRAMEREL.ApplicationService.ViewModels.Pedido;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico
{
    /// <summary>
    /// A service order: the sale it is made of and the object it is for. Both are read without a
    /// null check when the order is saved.
    /// </summary>
    public class OrdemServicoViewModel
    {
        public Guid Id { get; set; }
        public VendaViewModel Venda { get; set; }
        public OrdemServicoObjetoValorViewModel ObjetoValor { get; set; }
    }
}
