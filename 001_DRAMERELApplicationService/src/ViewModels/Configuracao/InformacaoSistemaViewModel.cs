namespace DRAMEREL.ApplicationService.ViewModels.Configuracao
{
    /// <summary>
    /// What the running program reports at start: the version of its executable.
    /// </summary>
    public class InformacaoSistemaViewModel
    {
        public string VersaoExe { get; set; }
    }
}
