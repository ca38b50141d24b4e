/*
 * Carries the id and name for creating a supplier type. The handler builds the entity from these
 * two values, both set once here.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorTipoCommands
{
    public class IncluirFornecedorTipoCommand : Command
    {
        public IncluirFornecedorTipoCommand(Guid id, string nomeTipo)
        {
            this.Id = id;
            this.NomeTipo = nomeTipo;
        }

        public Guid Id { get; private set; }
        public string NomeTipo { get; private set; }
    }

}
