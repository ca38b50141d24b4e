/*
 * Plain data holder for the vehicle's plate and state and for the driver's name and CPF.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalTransportadoraVeiculoViewModel
    {
        public string Placa { get; set; }
        public string UF { get; set; }
        public string NomeMotorista { get; set; }
        public string CPFMotorista { get; set; }
    }
}
