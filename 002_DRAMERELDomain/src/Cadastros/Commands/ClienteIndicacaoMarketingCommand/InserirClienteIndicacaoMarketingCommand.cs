/*
 * Carries the Id and Indicacao for a new ClienteIndicacaoMarketing. The caller supplies the Id;
 * the handler does not generate one.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteIndicacaoMarketingCommand
{
    public class InserirClienteIndicacaoMarketingCommand : BaseClienteIndicacaoMarketingCommand
    {
        public InserirClienteIndicacaoMarketingCommand(Guid id, string indicacao)
        {
            Id = id;
            Indicacao = indicacao;
        }
    }
}
