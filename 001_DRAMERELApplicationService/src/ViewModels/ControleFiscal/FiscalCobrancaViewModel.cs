/*
 * Groups the installments of a charge under a single list.
 */
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal;

public class FiscalCobrancaViewModel
{
    public FiscalCobrancaViewModel()
    {
        // Starting with an empty list lets callers add installments without a null check, though
        // the setter can still replace it.
        Vencimentos = new List<FiscalCobrancaVencimentoViewModel>();
    }
    
    public List<FiscalCobrancaVencimentoViewModel> Vencimentos { get; set; }
}
