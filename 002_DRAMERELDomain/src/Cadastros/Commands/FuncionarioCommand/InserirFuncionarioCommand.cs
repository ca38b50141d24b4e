/*
 * Carries the person data and employee fields for inserting an employee. It takes the same
 * arguments as the update command and sets the same protected base properties.
 */
using System;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;

namespace DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand
{
    public class InserirFuncionarioCommand : BaseFuncionarioCommand
    {

        /// <summary>
        /// There is no separate id: the handler uses the sent person id, or the stored one found by
        /// CPF/CNPJ.
        /// </summary>
        public InserirFuncionarioCommand(PessoaCommand pessoa, string numeroCartao, DateTime? dataAdmissao, string numeroPis, decimal salario, string observacao, Guid? funcionarioTipoId)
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
