/*
 * Abstract base holding the employee fields shared by the insert and update commands, which set
 * them through protected setters. The nested PessoaCommand carries the person data, including the
 * id that both handlers use for the employee.
 */
using System;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;

namespace DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand
{
    public abstract class BaseFuncionarioCommand : Command
    {
        public PessoaCommand Pessoa { get; protected set; }
        public string NumeroCartao { get; protected set; }
        public DateTime? DataAdmissao { get; protected set; }
        public string NumeroPis { get; protected set; }
        public decimal Salario { get; protected set; }
        public string Observacao { get; protected set; }
        public Guid? FuncionarioTipoId { get; protected set; }

    }
}
