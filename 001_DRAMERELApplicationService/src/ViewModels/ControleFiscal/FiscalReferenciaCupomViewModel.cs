/*
 * Plain data pair, Coo and NumeroEcf, that references a cupom.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalReferenciaCupomViewModel
    {
        public int Coo { get; set; }
        public int NumeroEcf { get; set; }
    }
}
