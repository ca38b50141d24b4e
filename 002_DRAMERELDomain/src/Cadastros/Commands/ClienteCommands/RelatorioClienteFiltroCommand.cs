/*
 * Immutable report filter set once by the constructor: a birthday range, a city and a marketing
 * referral. Each value is nullable, so a filter can be left unset by passing null.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    public class RelatorioClienteFiltroCommand
    {
        public RelatorioClienteFiltroCommand(DateTime? aniversarianteInicial, DateTime? aniversarianteFinal, Guid? cidadeId, Guid? indicacaoMarketingId)
        {
            AniversarianteInicial = aniversarianteInicial;
            AniversarianteFinal = aniversarianteFinal;
            CidadeId = cidadeId;
            IndicacaoMarketingId = indicacaoMarketingId;
        }

        public DateTime? AniversarianteInicial { get; private set; }
        public DateTime? AniversarianteFinal { get; private set; }
        public Guid? CidadeId { get; private set; }
        public Guid? IndicacaoMarketingId { get; private set; }
    }
}
