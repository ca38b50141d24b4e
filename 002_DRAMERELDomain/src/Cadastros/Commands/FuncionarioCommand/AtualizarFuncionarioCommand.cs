/*
 * Carries the person data and employee fields for updating an employee. It fills the protected
 * properties of the shared employee command base.
 */
using System;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;

namespace DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand
{
   public class AtualizarFuncionarioCommand : BaseFuncionarioCommand
    {
        /// <summary>
        /// There is no separate employee id parameter: the handler keys both the person and the
        /// employee by Pessoa.Id.
        /// </summary>
        public AtualizarFuncionarioCommand(PessoaCommand pessoa, string numeroCartao, DateTime? dataAdmissao, string numeroPis, decimal salario, string observacao, Guid? funcionarioTipoId)
        {
            this.Pessoa = pessoa;
            this.NumeroCartao = numeroCartao;
            this.DataAdmissao = dataAdmissao;
            this.NumeroPis = numeroPis;
            this.Salario = salario;
            this.Observacao = observacao;
            this.FuncionarioTipoId = funcionarioTipoId;
        }



    }

}
