using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// A piece that is deboned, the product it is, and the cuts it yields. The handlers walk
    /// Cortes, so it is never null.
    /// </summary>
    public class DesossaPecaViewModel
    {
        public Guid Id { get; set; }
        public string NomePeca { get; set; }
        public Guid ProdutoId { get; set; }
        public List<DesossaPecaCorteViewModel> Cortes { get; set; } = new List<DesossaPecaCorteViewModel>();
    }
}
