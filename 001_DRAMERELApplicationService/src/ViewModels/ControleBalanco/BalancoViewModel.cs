namespace DRAMEREL.ApplicationService.ViewModels.ControleBalanco
{
    /// <summary>
    /// A stock count opened by a user in a company, with its limits of sections and counting rounds.
    /// </summary>
    public class BalancoViewModel
    {
        public Guid Id { get; set; }
        public Guid UsuarioId { get; set; }
        public byte EmpresaId { get; set; }
        public int QuantidadeSecoes { get; set; }
        public int QuantidadeContagens { get; set; }
    }
}
