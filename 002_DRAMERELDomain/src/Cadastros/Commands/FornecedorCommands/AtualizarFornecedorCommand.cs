/*
 * Carries the data for updating a supplier and fills the protected properties it inherits from the
 * shared supplier command base.
 */
using System;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands
{
    public class AtualizarFornecedorCommand : BaseFornecedorCommand
    {
        /// <summary>
        /// Every argument is stored exactly as passed, with no checks, and fornecedorTipoId may be
        /// null.
        /// </summary>
        public AtualizarFornecedorCommand(Guid id, PessoaCommand pessoa, string observacao, Guid? fornecedorTipoId)
        {
            this.Id = id;
            this.Pessoa = pessoa;
            this.Observacao = observacao;
            this.FornecedorTipoId = fornecedorTipoId;
        }
    }
}
