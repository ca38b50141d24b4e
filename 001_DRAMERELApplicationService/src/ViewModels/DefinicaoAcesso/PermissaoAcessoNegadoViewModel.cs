using System;

namespace DRAMEREL.ApplicationService.ViewModels.DefinicaoAcesso
{
    /// <summary>
    /// The login and password of whoever released a denied access.
    /// </summary>
    public class PermissaoAcessoNegadoViewModel
    {
        public Guid AcessoNegadoId { get; set; }
        public string Login { get; set; }
        public string Senha { get; set; }
    }
}
