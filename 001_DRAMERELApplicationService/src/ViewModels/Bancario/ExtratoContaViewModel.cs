using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Bancario
{
    /// <summary>
    /// One entry of a bank account statement, as the FinanceiroValorBanco entity holds it.
    /// </summary>
    public class ExtratoContaViewModel
    {
        public Guid Id { get; set; }
        public Guid ContaBancoId { get; set; }
        public EStatusBancario Status { get; set; }
        public string IdConciliacao { get; set; }
    }
}
