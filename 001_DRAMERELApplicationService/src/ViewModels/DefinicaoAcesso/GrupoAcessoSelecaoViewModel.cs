using System;

namespace DRAMEREL.ApplicationService.ViewModels.DefinicaoAcesso
{
    /// <summary>
    /// One entry of the list of groups to choose from; an empty Id stands for a new group.
    /// </summary>
    public class GrupoAcessoSelecaoViewModel
    {
        public Guid Id { get; set; }
        public string NomeGrupo { get; set; }
        public bool Selecao { get; set; }
    }
}
