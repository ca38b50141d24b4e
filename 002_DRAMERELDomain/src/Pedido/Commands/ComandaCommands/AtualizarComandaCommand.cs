/*
 * Rename request: the handler loads the comanda by Id and changes only its Identificacao.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.ComandaCommands
{
    public class AtualizarComandaCommand : Command
    {
        public AtualizarComandaCommand(Guid id, string identificacao)
        {
            Id = id;
            Identificacao = identificacao;
        }

        public Guid Id { get; private set; }
        public string Identificacao { get; private set; }
    }
}
