using DRAMEREL.ApplicationService.ViewModels.Valores;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.Valores
{
    /// <summary>
    /// Moves cash and pending cheques from one till opening to another; mapped onto
    /// TransferenciaCommand, whose cheque total is the sum of Cheques.
    /// </summary>
    public class TransferenciaViewModel
    {
        public Guid DebitoCaixaAberturaId { get; set; }
        public Guid CreditoCaixaAberturaId { get; set; }
        public string Historico { get; set; }
        public decimal TotalDinheiro { get; set; }
        public List<ChequePendenteViewModel> Cheques { get; set; } = new List<ChequePendenteViewModel>();
    }
}
