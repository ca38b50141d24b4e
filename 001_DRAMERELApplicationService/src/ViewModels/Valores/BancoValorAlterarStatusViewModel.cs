/*
 * Applies one EStatusBancario value to a list of bank entry ids; the list has no default and may
 * be null.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class BancoValorAlterarStatusViewModel
    {
        public EStatusBancario Status { get; set; }
        public List<Guid> FinanceiroValorBancoIds { get; set; }
    }
}
