using System;

namespace DRAMEREL.ApplicationService.ViewModels.DefinicaoAcesso
{
    /// <summary>
    /// A user of an access group, with the name of the employee behind it.
    /// </summary>
    public class GrupoAcessoUsuarioViewModel
    {
        public Guid UsuarioId { get; set; }
        public string Nome { get; set; }
    }
}
