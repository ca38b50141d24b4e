using System;

namespace DRAMEREL.ApplicationService.ViewModels.DefinicaoAcesso
{
    /// <summary>
    /// Log entry of a user denied a function.
    /// </summary>
    public class AcessoNegadoViewModel
    {
        public Guid Id { get; set; }
        public Guid UsuarioId { get; set; }
        public Guid FuncaoId { get; set; }
    }
}
