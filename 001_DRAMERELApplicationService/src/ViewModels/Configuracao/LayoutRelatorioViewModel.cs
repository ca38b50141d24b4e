using DRAMEREL.Domain.Configuracao.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Configuracao
{
    /// <summary>
    /// A stored label or report layout; REPX holds the layout definition as text.
    /// </summary>
    public class LayoutRelatorioViewModel
    {
        public Guid Id { get; set; }
        public ETipoLayoutRelatorio Tipo { get; set; }
        public string Descricao { get; set; }
        public string REPX { get; set; }
    }
}
