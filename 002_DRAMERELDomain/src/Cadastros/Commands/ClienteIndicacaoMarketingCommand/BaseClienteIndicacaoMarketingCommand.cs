/*
 * Holds the Id and Indicacao shared by the insert and update commands; only subclasses can set
 * them.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteIndicacaoMarketingCommand
{
    public class BaseClienteIndicacaoMarketingCommand : Command
    {
        public Guid Id { get; protected set; }
        public string Indicacao { get; protected set; }
    }
}
