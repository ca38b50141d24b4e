namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Total sold in one product group during a register shift.
    /// </summary>
    public class CaixaFechamentoResumoVendasGrupoViewModel
    {
        public string NomeGrupo { get; set; }
        public decimal Total { get; set; }
    }
}
