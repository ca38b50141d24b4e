using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes
{
    /// <summary>
    /// The field a customer text search looks in.
    /// </summary>
    public class ClienteProcuraFiltroViewModel
    {
        public EClienteBusca ClienteBusca { get; set; }
    }
}
