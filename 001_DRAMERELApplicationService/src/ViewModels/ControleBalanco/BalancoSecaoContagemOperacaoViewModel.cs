namespace DRAMEREL.ApplicationService.ViewModels.ControleBalanco
{
    /// <summary>
    /// One batch of counted products entered in a counting round by a user of a company.
    /// </summary>
    public class BalancoSecaoContagemOperacaoViewModel
    {
        public Guid BalancoSecaoContagemId { get; set; }
        public Guid UsuarioId { get; set; }
        public byte EmpresaId { get; set; }
        public List<BalancoSecaoContagemOperacaoItemViewModel> Itens { get; set; } = new List<BalancoSecaoContagemOperacaoItemViewModel>();
    }
}
