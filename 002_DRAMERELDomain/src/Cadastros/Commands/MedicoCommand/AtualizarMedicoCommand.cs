/*
 * Carries the person data, CRM and note for updating a doctor. The handler keys both records by
 * Pessoa.Id.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;

namespace DRAMEREL.Domain.Cadastros.Commands.MedicoCommand
{
   public class AtualizarMedicoCommand: BaseMedicoCommand
    {
        public AtualizarMedicoCommand(PessoaCommand pessoa, string crm, string observacao)
        {
            this.Pessoa = pessoa;
            this.CRM = crm;
            this.Observacao = observacao;
        }
    }

}
