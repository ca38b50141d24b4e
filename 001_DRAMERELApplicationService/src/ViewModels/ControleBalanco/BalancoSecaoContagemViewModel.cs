namespace DRAMEREL.ApplicationService.ViewModels.ControleBalanco
{
    /// <summary>
    /// One counting round of a section, done by one employee.
    /// </summary>
    public class BalancoSecaoContagemViewModel
    {
        public Guid Id { get; set; }
        public Guid BalancoSecaoId { get; set; }
        public Guid FuncionarioId { get; set; }
        public int NumeroContagem { get; set; }
    }
}
