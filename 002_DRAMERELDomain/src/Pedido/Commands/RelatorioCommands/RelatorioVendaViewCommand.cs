using System;

namespace DRAMEREL.Domain.Pedido.Commands.RelatorioCommands
{
    /// <summary>
    /// One row of the sales report, named as the repository's SQL aliases fill it.
    /// </summary>
    public class RelatorioVendaViewCommand
    {
        public Guid VendaId { get; set; }
        public Guid ClienteId { get; set; }
        public string ClienteNome { get; set; }
        public Guid FuncionarioId { get; set; }
        public string FuncionarioNome { get; set; }
        public decimal TotalProdutos { get; set; }
        public decimal TotalDesconto { get; set; }
        public decimal TotalAcrescimo { get; set; }
        public decimal TotalLiquido { get; set; }
        public DateTime DataLancamento { get; set; }
        public string Observacao { get; set; }
    }
}
