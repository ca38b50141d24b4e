using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    /// <summary>
    /// The Dralenix order a sale comes from; the sale handler stores it as VendaDralenix.
    /// </summary>
    public class VendaDralenixCommand
    {
        public VendaDralenixCommand(Guid id, DateTime dataPedido)
        {
            Id = id;
            DataPedido = dataPedido;
        }

        public Guid Id { get; private set; }
        public DateTime DataPedido { get; private set; }
    }
}
