using System;

namespace DRAMEREL.Domain.Pedido.Commands.PlanoVendaCommands
{
    /// <summary>
    /// One installment of a sales plan command, due Dias days after the sale.
    /// </summary>
    public class PlanoVendaParcelaCommand
    {
        public PlanoVendaParcelaCommand(Guid id, int dias)
        {
            Id = id;
            Dias = dias;
        }

        public Guid Id { get; private set; }
        public int Dias { get; private set; }
    }
}
