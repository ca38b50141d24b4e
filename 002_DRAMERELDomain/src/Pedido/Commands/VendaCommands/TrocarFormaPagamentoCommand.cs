/*
 * Command to change a sale's payment method, with the client and sale ids fixed at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class TrocarFormaPagamentoCommand : Command
    {
        public TrocarFormaPagamentoCommand(Guid clienteId, Guid vendaId)
        {
            ClienteId = clienteId;
            VendaId = vendaId;
        }
        /// <summary>
        /// The constructor does not set this list, so it stays null until it is assigned.
        /// </summary>
        public List<BaseFinanceiroValorCommand> Valores { get; set; }
        public Guid ClienteId { get; private set; }
        public Guid VendaId { get; private set; }
    }
}
