using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.DefinicaoAcesso
{
    /// <summary>
    /// An access group: every function with a selection flag, and its users. Both lists are
    /// created empty so the service can fill them straight away.
    /// </summary>
    public class GrupoAcessoViewModel
    {
        public Guid Id { get; set; }
        public string NomeGrupo { get; set; }
        public List<GrupoAcessoFuncaoViewModel> Funcoes { get; set; } = new List<GrupoAcessoFuncaoViewModel>();
        public List<GrupoAcessoUsuarioViewModel> Usuarios { get; set; } = new List<GrupoAcessoUsuarioViewModel>();
    }
}
