/*
 * Pre-payment request for one comanda under one name. Pagamentos starts empty, and the handler
 * inserts one pre-payment row per entry.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    public class InserirComandaPrepagamentoCommand : Command
    {
        public InserirComandaPrepagamentoCommand(Guid comandaId, String nome)
        {
            ComandaId = comandaId;
            Nome = nome;
        }

        public Guid ComandaId { get; private set; }
        public String Nome { get; private set; }

        public List<ComandaPrepagamentoValorCommand> Pagamentos { get; set; } = new List<ComandaPrepagamentoValorCommand>();
    }
}
