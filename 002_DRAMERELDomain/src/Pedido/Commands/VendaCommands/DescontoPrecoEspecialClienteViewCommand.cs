/*
 * Read-only result row that pairs a customer's Guid and name with a total discount amount, set
 * once through the public constructor.
 */
using System;
using System.Text.Json.Serialization;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class DescontoPrecoEspecialClienteViewCommand
    {
        /// <summary>
        /// Protected and empty, so only derived types or reflection-based creation can make an
        /// instance with default values.
        /// </summary>
        protected DescontoPrecoEspecialClienteViewCommand()
        { }

        public DescontoPrecoEspecialClienteViewCommand(Guid clienteId, string nomeCliente, 
                                                       decimal totalDesconto)
        {
            ClienteId = clienteId;
            NomeCliente = nomeCliente;
            TotalDesconto = totalDesconto;
        }

        public Guid ClienteId { get; private set; }
        public string NomeCliente { get; private set; }
        public decimal TotalDesconto { get; private set; }
    }
}
