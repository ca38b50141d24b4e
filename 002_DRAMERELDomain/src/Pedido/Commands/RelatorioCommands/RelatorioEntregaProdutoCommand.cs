namespace DRAMEREL.Domain.Pedido.Commands.RelatorioCommands
{
    /// <summary>
    /// Quantity and net total of a product per referral source, split into counter and delivery
    /// sales.
    /// </summary>
    public class RelatorioEntregaProdutoCommand
    {
        public string NomeProduto { get; set; }
        public string Indicacao { get; set; }
        public decimal Quantidade { get; set; }
        public decimal TotalLiquido { get; set; }
        public decimal QuantidadeBalcao { get; set; }
        public decimal TotalLiquidoBalcao { get; set; }
        public decimal QuantidadeEntrega { get; set; }
        public decimal TotalLiquidoEntrega { get; set; }
    }
}
