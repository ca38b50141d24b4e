namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Unsigned total of one account group that is not a sale; TipoOperacao is "C" (credit) or
    /// "D" (debit).
    /// </summary>
    public class CaixaFechamentoConferenciaValorGrupoViewModel
    {
        public string NomeGrupo { get; set; }
        public decimal Valor { get; set; }
        public string TipoOperacao { get; set; }
    }
}
