namespace DRAMEREL.ApplicationService.ViewModels.Configuracao
{
    /// <summary>
    /// New logo of one company, as image bytes.
    /// </summary>
    public class AtualizarLogotipoEmpresaViewModel
    {
        public byte EmpresaId { get; set; }
        public byte[] Logotipo { get; set; }
    }
}
