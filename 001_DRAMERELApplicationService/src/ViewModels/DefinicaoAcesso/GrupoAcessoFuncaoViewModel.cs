using System;

namespace DRAMEREL.ApplicationService.ViewModels.DefinicaoAcesso
{
    /// <summary>
    /// One function of the menu tree, with whether the group (or user) may use it. Only selected
    /// functions are saved with the group.
    /// </summary>
    public class GrupoAcessoFuncaoViewModel
    {
        public Guid FuncaoId { get; set; }
        public Guid? FuncaoPaiId { get; set; }
        public string Caminho { get; set; }
        public string Descricao { get; set; }
        public bool Selecao { get; set; }
    }
}
