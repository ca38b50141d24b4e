/*
 * Holds an amount tied to one account group, with the group's id and name.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class FinanceiroValorGrupoViewModel
    {
        public Guid ContaGrupoId { get; set; }
        public string NomeGrupo { get; set; }
        public decimal Valor { get; set; }
    }
}
