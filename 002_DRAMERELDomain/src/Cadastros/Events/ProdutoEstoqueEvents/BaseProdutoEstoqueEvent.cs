/*
 * Abstract base for product stock events. It holds identifiers, the stock quantity, price and
 * margin values, and an Ativo flag. Only derived constructors can set them, through the protected
 * setters.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEstoqueEvents
{
    public abstract class BaseProdutoEstoqueEvent : Event
    {
        public Guid Id { get; protected set; }
        public Guid ProdutoId { get; protected set; }
        /// <summary>
        /// EmpresaId is a byte, so it ranges from 0 to 255.
        /// </summary>
        public byte EmpresaId { get; protected set; }
        public decimal Estoque { get; protected set; }
        public decimal PrecoCompra { get; protected set; }
        public decimal PrecoCusto { get; protected set; }
        public decimal Lucro { get; protected set; }
        public decimal PrecoVendaVista { get; protected set; }
        public decimal PrecoVendaPrazo { get; protected set; }
        public bool Ativo { get; protected set; }
    }
}
