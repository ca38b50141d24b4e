/*
 * Asks the handler to reverse the closing of the session whose opening id it carries; the handler
 * also uses that id to find the closing.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class EstornarCaixaFechamentoCommand : Command
    {
        public EstornarCaixaFechamentoCommand(Guid caixaAberturaId)
        {
            CaixaAberturaId = caixaAberturaId;
        }
        public Guid CaixaAberturaId { get; private set; }
    }
}
