using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Accountant search result: id and name only.
    /// </summary>
    public class ContadorBuscarViewModel
    {
        public Guid Id { get; set; }
        public string Nome { get; set; }
    }
}
