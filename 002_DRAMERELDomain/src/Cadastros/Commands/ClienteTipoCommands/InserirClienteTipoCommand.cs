/*
 * Carries the Id and NomeTipo for a new ClienteTipo. It derives from Command directly, with no
 * shared base command for this entity.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteTipoCommands
{
    public class InserirClienteTipoCommand : Command
    {
        public InserirClienteTipoCommand(Guid id, string nomeTipo)
        {
            Id = id;
            NomeTipo = nomeTipo;
        }

        public Guid Id { get; private set; }
        public string NomeTipo { get; private set; }
    }
}
