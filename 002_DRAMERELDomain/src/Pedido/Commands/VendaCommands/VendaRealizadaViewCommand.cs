using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    /// <summary>
    /// One row of the list of sales done on a till opening, or of pending pre-sales; filled by the
    /// repository's SQL, whose column aliases name these properties.
    /// </summary>
    public class VendaRealizadaViewCommand
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Number of the authorised coupon; empty or null when there is none.
        /// </summary>
        public string Cupom { get; set; }
        public Guid ClienteId { get; set; }
        public string ClienteNome { get; set; }
        public string Telefone { get; set; }
        public string EnderecoEntrega { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime? DataVendaDralenix { get; set; }
        public Guid FuncionarioId { get; set; }
        public string FuncionarioNome { get; set; }
        public decimal TotalBruto { get; set; }
        public decimal TotalDesconto { get; set; }
        public decimal TotalLiquido { get; set; }
        public string Observacao { get; set; }
        /// <summary>
        /// True when the sale has a delivery (the query returns the text 'true' or 'false').
        /// </summary>
        public bool Entrega { get; set; }
    }
}
