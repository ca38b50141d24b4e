using System;

namespace DRAMEREL.Domain.Pedido.Commands.RelatorioCommands
{
    /// <summary>
    /// Profit of one product over a period: cost, gross, net and profit totals and the number of
    /// days with a sale.
    /// </summary>
    public class VendaItemLucratividadeViewCommand
    {
        public Guid ProdutoId { get; set; }
        public string CodigoBarra { get; set; }
        public string NomeProduto { get; set; }
        public string NomeGrupo { get; set; }
        public decimal Quantidade { get; set; }
        /// <summary>
        /// Quantity times the unit's FracaoUnitaria.
        /// </summary>
        public decimal QuantidadeFracionada { get; set; }
        public decimal TotalCusto { get; set; }
        public decimal TotalBruto { get; set; }
        public int DiasVendido { get; set; }
        public decimal TotalLiquido { get; set; }
        public decimal TotalLucro { get; set; }
    }
}
