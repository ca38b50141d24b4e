/*
 * Plain data holder for one transported volume: count, kind, brand, numbering, gross and net
 * weight, and a seal list that is null unless assigned.
 */
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalTransportadoraVolumeViewModel
    {
        public int Quantidade { get; set; }
        public string Especie { get; set; }
        public string Marca { get; set; }
        public string Numeracao { get; set; }
        public decimal PesoBruto { get; set; }
        public decimal PesoLiquido { get; set; }
        public List<string> Lacres { get; set; }
    }
}
