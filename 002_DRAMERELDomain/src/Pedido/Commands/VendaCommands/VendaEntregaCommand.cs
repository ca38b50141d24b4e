/*
 * Holds a sale's delivery address and fee, set once by the constructor and read-only afterwards,
 * so the sale and delivery commands can carry the same data.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    /// <summary>
    /// Delivery address and fee of a sale, carried inside the sale and delivery commands.
    /// </summary>
    public class VendaEntregaCommand
    {
        /// <summary>
        /// Arguments are stored unchanged, with no check on the postal code, the phone or the fee.
        /// </summary>
        public VendaEntregaCommand(string logradouro, string numero, string complemento, string bairro, Guid? cidadeId, string cep,
            decimal valorEntrega, string telefone, string observacao)
        {
            Logradouro = logradouro;
            Numero = numero;
            Complemento = complemento;
            Bairro = bairro;
            CidadeId = cidadeId;
            Cep = cep;
            ValorEntrega = valorEntrega;
            Telefone = telefone;
            Observacao = observacao;
        }

        public string Logradouro { get; private set; }
        public string Numero { get; private set; }
        public string Complemento { get; private set; }
        public string Bairro { get; private set; }
        /// <summary>
        /// Nullable, so an address can be sent without a city.
        /// </summary>
        public Guid? CidadeId { get; private set; }
        public string Cep { get; private set; }
        public decimal ValorEntrega { get; private set; }
        public string Telefone { get; private set; }
        public string Observacao { get; private set; }
    }
}
