/*
 * Abstract base that holds the supplier fields. Its setters are protected, so only derived
 * commands such as the update command can fill them.
 */
using System;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands
{
   public abstract class BaseFornecedorCommand : Command
    {
        public Guid Id { get; protected set; }
        public PessoaCommand Pessoa { get; protected set; }
        public string Observacao { get; protected set; }
        public Guid? FornecedorTipoId { get; protected set; }
    }
}
