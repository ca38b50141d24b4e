using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes
{
    /// <summary>
    /// Merges a duplicate customer into the correct one; mapped onto UnificarClienteCommand.
    /// </summary>
    public class ClienteUnificacaoViewModel
    {
        public Guid CorretoClienteId { get; set; }
        public Guid EliminarClienteId { get; set; }
    }
}
