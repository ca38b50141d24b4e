/*
 * Pairs a status object with a list of pending products. Both are created in the constructor, so
 * neither is null on a new instance.
 */
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Imendes
{
    public class ImendesPendenciaViewModel
    {
        public ImendesPendenciaViewModel()
        {
            Status = new ImendesStatusViewModel();
            Pendentes = new List<ImendesProdutoViewModel>();
        }

        public ImendesStatusViewModel Status { get; set; }
        public List<ImendesProdutoViewModel> Pendentes { get; set; }
    }
}
