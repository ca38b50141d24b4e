/*
 * Same fields as the insert command; ObjetoValorCommandHandler uses them to write the ObjetoValor
 * with that Id.
 */
using System;
using FluentValidation;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoValorCommands
{
    public class AtualizarObjetoValorCommand : InserirObjetoValorCommand
    {
        public AtualizarObjetoValorCommand(Guid id, Guid objetoId, string identificacao, string observacao)
            : base(id, objetoId, identificacao, observacao)
        {

        }
    }
}
