/*
 * Shared base for stock-record commands: identity, product and company keys, ICMS and ST tax data,
 * stock quantity, purchase, cost and sale prices, margin, and status flags. Setters are protected,
 * so each subclass constructor decides which of these fields it fills.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands
{
    public abstract class BaseProdutoEstoqueCommand : Command
    {
        public Guid Id { get; protected set; }
        public Guid ProdutoId { get; protected set; }
        /// <summary>
        /// EmpresaId is a byte, which limits company ids to the range 0 to 255.
        /// </summary>
        public byte EmpresaId { get; protected set; }
        public EFiscalTributo Tributo { get; protected set; }
        public decimal AliquotaIcms { get; protected set; }
        public decimal ReducaoIcms { get; protected set; }
        public decimal IvaST { get; protected set; }
        public decimal Estoque { get; protected set; }
        public decimal PrecoCompra { get; protected set; }
        public decimal PrecoCusto { get; protected set; }
        public decimal Lucro { get; protected set; }
        public decimal PrecoVendaVista { get; protected set; }
        public decimal PrecoVendaPrazo { get; protected set; }
        public bool ProdutoRevenda { get; protected set; }
        public bool ProdutoUsoConsumo { get; protected set; }
        public bool Ativo { get; protected set; }
        public bool Favorito { get; protected set; }

        protected BaseProdutoEstoqueCommand()
        {
        }
    }
}
