namespace DRAMEREL.ApplicationService.ViewModels.ControleBalanco
{
    /// <summary>
    /// One counted product and quantity of a counting batch.
    /// </summary>
    public class BalancoSecaoContagemOperacaoItemViewModel
    {
        public Guid ProdutoId { get; set; }
        public decimal Quantidade { get; set; }
    }
}
