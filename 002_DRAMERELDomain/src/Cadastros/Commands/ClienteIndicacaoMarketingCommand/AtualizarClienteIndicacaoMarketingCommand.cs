/*
 * Carries the Id of an existing ClienteIndicacaoMarketing record and the new Indicacao text that
 * the handler saves for it.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteIndicacaoMarketingCommand
{
    public class AtualizarClienteIndicacaoMarketingCommand : BaseClienteIndicacaoMarketingCommand
    {
        public AtualizarClienteIndicacaoMarketingCommand(Guid id, string indicacao)
        {
            Id = id;
            Indicacao = indicacao;
        }
    }
}
