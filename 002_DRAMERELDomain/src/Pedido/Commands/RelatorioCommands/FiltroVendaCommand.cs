/*
 * Captures the sales report filter through the constructor; every property has a private setter,
 * so the filter cannot change once it is built.
 */
using DRAMEREL.Domain.Pedido.Enums;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.RelatorioCommands
{
    /// <summary>
    /// Filter of the sales reports; every null field leaves that condition out.
    /// </summary>
    public class FiltroVendaCommand
    {
        /// <summary>
        /// Values are kept as given; nothing here checks that DataInicial comes before DataFinal or
        /// that any of the ids exist.
        /// </summary>
        public FiltroVendaCommand(byte empresaId, DateTime? dataInicial, DateTime? dataFinal, Guid? clienteId, Guid? funcionarioId,
            Guid? clienteCidadeId, ECanalVendaOrigem canalVendaOrigem)
        {
            EmpresaId = empresaId;
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            ClienteId = clienteId;
            FuncionarioId = funcionarioId;
            ClienteCidadeId = clienteCidadeId;
            CanalVendaOrigem = canalVendaOrigem;
        }

        /// <summary>
        /// Not nullable, unlike the other ids, so every filter names exactly one company.
        /// </summary>
        public byte EmpresaId { get; private set; }
        public DateTime? DataInicial { get; private set; }
        public DateTime? DataFinal { get; private set; }
        public Guid? ClienteId { get; private set; }
        public Guid? FuncionarioId { get; private set; }
        /// <summary>
        /// City of the customer's address.
        /// </summary>
        public Guid? ClienteCidadeId { get; private set; }
        public ECanalVendaOrigem CanalVendaOrigem { get; private set; }
    }
}
