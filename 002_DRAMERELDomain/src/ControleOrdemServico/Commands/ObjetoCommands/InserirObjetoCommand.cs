/*
 * Immutable message carrying an Objeto's Id, name and active flag to ObjetoCommandHandler. The
 * values are fixed in the constructor and are read-only outside it.
 */
using System;
using FluentValidation;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoCommands
{
    public class InserirObjetoCommand : Command
    {
        public InserirObjetoCommand(Guid id, string nomeObjeto, bool ativo)
        {
            Id = id;
            NomeObjeto = nomeObjeto;
            Ativo = ativo;
        }

        public Guid Id { get; private set; }
        public string NomeObjeto { get; private set; }
        public bool Ativo { get; private set; }
    }
}
