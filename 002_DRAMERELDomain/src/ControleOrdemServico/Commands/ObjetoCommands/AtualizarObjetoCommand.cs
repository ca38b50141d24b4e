/*
 * Same fields as the insert command; ObjetoCommandHandler uses them to write the Objeto with that
 * Id.
 */
using System;
using FluentValidation;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoCommands
{
    public class AtualizarObjetoCommand : InserirObjetoCommand
    {
        public AtualizarObjetoCommand(Guid id, string nomeObjeto, bool ativo)
            : base(id, nomeObjeto, ativo)
        {

        }
    }
}
