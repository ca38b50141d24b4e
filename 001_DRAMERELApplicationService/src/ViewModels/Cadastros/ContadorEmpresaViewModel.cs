namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Company served by an accountant; a byte like the company id.
    /// </summary>
    public class ContadorEmpresaViewModel
    {
        public byte EmpresaId { get; set; }
    }
}
