/*
 * Declares the data for inserting a cobrador: Id, PessoaId, a BasePessoaCommand and Identificacao.
 * Each can be read publicly but set only inside the class.
 */
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.CobradorCommands
{
    public class InserirCobradorCommand : Command
    {
        public Guid Id { get; private set; }
        public Guid PessoaId { get; private set; }        
        public BasePessoaCommand Pessoa { get; private set; }
        public string Identificacao { get; private set; }
    }
}
