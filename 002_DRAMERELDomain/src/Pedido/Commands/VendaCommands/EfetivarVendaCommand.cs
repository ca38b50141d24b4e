/*
 * Carries the values needed to confirm a sale: the caixa, sale, customer and employee Guids, a
 * note and a total discount, plus a list of financial values attached after construction.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class EfetivarVendaCommand : Command
    {
        public EfetivarVendaCommand(Guid caixaId, Guid vendaId, 
                                    Guid clienteId, Guid funcionarioId,
                                    string observacao, decimal totalDesconto)
        {
            CaixaId = caixaId;
            VendaId = vendaId;
            ClienteId = clienteId;
            FuncionarioId = funcionarioId;
            Observacao = observacao;
            TotalDesconto = totalDesconto;
        }

        public Guid CaixaId { get; private set; }
        public Guid VendaId { get; private set; }
        public Guid ClienteId { get; private set; }
        public Guid FuncionarioId { get; private set; }
        public decimal TotalDesconto { get; private set; }
        public string? Observacao { get; private set; }
        /// <summary>
        /// The constructor does not set this, so it stays null until AdicionarFinanceiroValor is
        /// called.
        /// </summary>
        public List<BaseFinanceiroValorCommand> Valores { get; private set; }

        /// <summary>
        /// Stores the given list reference, replacing any earlier list instead of merging with it.
        /// </summary>
        public void AdicionarFinanceiroValor(List<BaseFinanceiroValorCommand> valores)
        {
            Valores = valores;
        }
    }
}
