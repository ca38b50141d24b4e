/*
 * Holds a ContaGrupo id, its name and a value for display.
 */
using System;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class FinanceiroValorGrupoViewCommand
    {
        public Guid ContaGrupoId { get; set; }
        public string NomeGrupo { get; set; }
        public decimal Valor { get; set; }
    }
}
