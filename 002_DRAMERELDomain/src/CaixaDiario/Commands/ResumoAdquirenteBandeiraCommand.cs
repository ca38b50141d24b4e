/*
 * Groups card-type values under one brand name. The list starts empty, so values can be added
 * directly.
 */
using System.Collections.Generic;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class ResumoAdquirenteBandeiraCommand
    {
        public string NomeBandeira { get; set; }
        public List<ResumoValoreAdquirenteTipoCartaoValorCommand> Valores { get; set; } = new List<ResumoValoreAdquirenteTipoCartaoValorCommand>();

    }
}
