/*
 * Builds the insert variant of the supplier command from a Guid id, a PessoaCommand, a note and a
 * supplier-type id that may be null. All four are stored unchanged.
 */
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands
{
    public class InserirFornecedorCommand : BaseFornecedorCommand
    {
        public InserirFornecedorCommand(Guid id, PessoaCommand pessoa, string observacao, Guid? fornecedorTipo)
        {
            Id = id;
            Pessoa = pessoa;
            Observacao = observacao;
            FornecedorTipoId = fornecedorTipo;
        }
    }
}
