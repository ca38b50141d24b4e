/*
 * Carries the person data, CRM and note for inserting a doctor, with the same fields as the update
 * command.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;

namespace DRAMEREL.Domain.Cadastros.Commands.MedicoCommand
{
    public class InserirMedicoCommand : BaseMedicoCommand
    {

        public InserirMedicoCommand(PessoaCommand pessoa, string crm, string observacao)
        {
            this.Pessoa = pessoa;
            this.CRM = crm;
            this.Observacao = observacao; 
        }
    }
}
