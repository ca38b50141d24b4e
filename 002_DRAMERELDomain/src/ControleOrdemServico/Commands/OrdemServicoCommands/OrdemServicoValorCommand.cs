/*
 * Holds the same two read-only fields as OrdemServicoObjetoValorCommand, an ObjetoValor id and a
 * note, both fixed by the constructor.
 */
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands
{
    public class OrdemServicoValorCommand
    {
        public OrdemServicoValorCommand(Guid objetoValorId, string observacao)
        {
            ObjetoValorId = objetoValorId;
            Observacao = observacao;
        }

        public Guid ObjetoValorId { get; private set; }
        public string Observacao { get; private set; }
    }
}
