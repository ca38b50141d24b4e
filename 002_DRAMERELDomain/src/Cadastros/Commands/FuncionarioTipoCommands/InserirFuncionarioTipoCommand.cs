/*
 * Carries the id and name for creating an employee type. The handler builds the entity from these
 * values, both set once here.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.FuncionarioTipoCommands
{
    public class InserirFuncionarioTipoCommand : Command
    {
        public InserirFuncionarioTipoCommand(Guid id, string nomeTipo)
        {
            Id = id;
            NomeTipo = nomeTipo;
        }

        public Guid Id { get; private set; }
        public string NomeTipo { get; private set; }
    }
}
