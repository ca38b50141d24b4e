/*
 * Groups the carrier, the vehicle and the volume list of a fiscal document's transport section
 * with its freight modality. The constructor creates empty sub-objects and an empty list so
 * callers can fill them without null checks. ModalidadeFrete stays SemOcorrenciaTransporte until
 * set.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalTransporteViewModel
    {
        public FiscalTransporteViewModel()
        {
            Transportadora = new FiscalTransportadoraTransportadoraViewModel();
            Veiculo = new FiscalTransportadoraVeiculoViewModel();
            Volumes = new List<FiscalTransportadoraVolumeViewModel>();
        }
        public FiscalTransportadoraTransportadoraViewModel Transportadora { get; set; }
        public FiscalTransportadoraVeiculoViewModel Veiculo { get; set; }
        public List<FiscalTransportadoraVolumeViewModel> Volumes { get; set; }
        public EFiscalModalidadeFrete ModalidadeFrete { get; set; } = EFiscalModalidadeFrete.SemOcorrenciaTransporte;
    }
}
