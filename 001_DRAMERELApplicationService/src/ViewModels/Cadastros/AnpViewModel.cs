namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// ANP fuel code with its description; the code itself is the key.
    /// </summary>
    public class AnpViewModel
    {
        public string CodigoAnp { get; set; }
        public string Descricao { get; set; }
    }
}
