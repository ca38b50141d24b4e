/*
 * Immutable message for a new ObjetoValor: its own Id, the Objeto it belongs to, an identification
 * text and a note, all fixed by the constructor.
 */
using System;
using FluentValidation;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoValorCommands
{
    public class InserirObjetoValorCommand : Command
    {
        public InserirObjetoValorCommand(Guid id, Guid objetoId, string identificacao, string observacao)
        {
            Id = id;
            // Links the value to its parent Objeto by Id.
            ObjetoId = objetoId;
            Identificacao = identificacao;
            Observacao = observacao;
        }

        public Guid Id { get; private set; }
        public Guid ObjetoId { get; private set; }
        public string Identificacao { get; private set; }
        public string Observacao { get; private set; }
    }
}
