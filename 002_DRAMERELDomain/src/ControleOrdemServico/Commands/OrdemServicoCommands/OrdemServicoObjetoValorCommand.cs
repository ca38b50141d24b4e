/*
 * Immutable pair of an ObjetoValor id and a note for a service order, set once by the constructor
 * and read-only afterwards.
 */
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands
{
    public class OrdemServicoObjetoValorCommand
    {
        public OrdemServicoObjetoValorCommand(Guid objetoValorId, string observacao)
        {
            ObjetoValorId = objetoValorId;
            Observacao = observacao;
        }

        public Guid ObjetoValorId { get; private set; }
        public string Observacao { get; private set; }
    }
}
