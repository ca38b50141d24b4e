using System;

namespace DRAMEREL.Domain.Pedido.Commands.RelatorioCommands
{
    /// <summary>
    /// One product of the best/worst selling products report; DescontoMedio is a percentage of
    /// the gross total.
    /// </summary>
    public class RelatorioProdutoVendidoCommand
    {
        public Guid Id { get; set; }
        public int CodigoProduto { get; set; }
        public string NomeProduto { get; set; }
        public string NomeGrupo { get; set; }
        public string NomeSubgrupo { get; set; }
        public decimal Quantidade { get; set; }
        public decimal PrecoBruto { get; set; }
        public decimal DescontoMedio { get; set; }
        public decimal PrecoMedio { get; set; }
        public decimal Total { get; set; }
    }
}
