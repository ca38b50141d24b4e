/*
 * Summarises one acquirer, with brand groups in Bandeiras and card-type totals in Valores. Both
 * lists start empty, so neither is null on a new instance.
 */
using System.Collections.Generic;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class ResumoValorAdquirenteCommand
    {
        public string NomeAdquirente { get; set; }
        public bool DetalharBandeiraFechamentoCaixa { get; set; }
        public List<ResumoAdquirenteBandeiraCommand> Bandeiras { get; set; } = new List<ResumoAdquirenteBandeiraCommand>();
        public List<ResumoValoreAdquirenteTipoCartaoValorCommand> Valores { get; set; } = new List<ResumoValoreAdquirenteTipoCartaoValorCommand>();
    }
}
