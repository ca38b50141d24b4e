namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// One line of the blind count: the amount the system expects for a payment kind and the
    /// amount the operator informed at closing.
    /// </summary>
    public class CaixaCegoConferenciaPagamentoViewModel
    {
        public CaixaCegoConferenciaPagamentoViewModel()
        {
        }

        public CaixaCegoConferenciaPagamentoViewModel(string descricao, decimal valorSistema, decimal valorInformado)
        {
            Descricao = descricao;
            ValorSistema = valorSistema;
            ValorInformado = valorInformado;
        }

        public string Descricao { get; set; }
        public decimal ValorSistema { get; set; }
        public decimal ValorInformado { get; set; }
    }
}
