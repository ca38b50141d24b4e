/*
 * Carries one sale or quote item, already priced and taxed by the caller, to the sale handler that
 * stores it; every value is set once in the constructor and is read-only afterwards. The links to
 * the order ticket and the employee, and the stock factor, travel with the item so the handler can
 * tie it to its sources and scale its cost.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    /// <summary>
    /// One item of a sale or quote command. ComandaId and ComandaItemId are set together when the
    /// item comes from an order ticket.
    /// </summary>
    public class VendaItemCommand
    {
        /// <summary>
        /// Totals are taken as given and not recomputed: nothing here checks that TotalLiquido
        /// equals TotalBruto + TotalAcrescimo - TotalDesconto (for example 20 + 1 - 3 = 18).
        /// </summary>
        public VendaItemCommand(Guid id, Guid produtoId, Guid vendaId, Guid? funcionarioId, decimal quantidade, decimal preco,
            decimal totalBruto, decimal totalDesconto, decimal totalAcrescimo, decimal totalLiquido, EFiscalTributo tributo,
            decimal aliquotaIcms, string pisCofinsCst, Guid? comandaId, Guid? comandaItemId, decimal precoCusto, string observacao,
            decimal fatorEstoqueUnitario)
        {
            Id = id;
            ProdutoId = produtoId;
            VendaId = vendaId;
            FuncionarioId = funcionarioId;
            Quantidade = quantidade;
            Preco = preco;
            TotalBruto = totalBruto;
            TotalDesconto = totalDesconto;
            TotalAcrescimo = totalAcrescimo;
            TotalLiquido = totalLiquido;
            Tributo = tributo;
            AliquotaIcms = aliquotaIcms;
            PisCofinsCst = pisCofinsCst;
            ComandaId = comandaId;
            ComandaItemId = comandaItemId;
            PrecoCusto = precoCusto;
            Observacao = observacao;
            FatorEstoqueUnitario = fatorEstoqueUnitario;
        }

        public Guid Id { get; private set; }
        public Guid ProdutoId { get; private set; }
        public Guid VendaId { get; private set; }
        /// <summary>
        /// Null when no employee is tied to the item.
        /// </summary>
        public Guid? FuncionarioId { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
        public decimal TotalBruto { get; private set; }
        public decimal TotalDesconto { get; private set; }
        public decimal TotalAcrescimo { get; private set; }
        public decimal TotalLiquido { get; private set; }
        public EFiscalTributo Tributo { get; private set; }
        public decimal AliquotaIcms { get; private set; }
        public string PisCofinsCst { get; private set; }
        public Guid? ComandaId { get; private set; }
        public Guid? ComandaItemId { get; private set; }
        /// <summary>
        /// Unit cost; the sale handler multiplies it by FatorEstoqueUnitario when storing the item.
        /// </summary>
        public decimal PrecoCusto { get; private set; }
        public string Observacao { get; private set; }
        /// <summary>
        /// Example: a PrecoCusto of 4 with a factor of 6 gives a stored cost of 24, while a factor
        /// of 1 leaves the cost unchanged.
        /// </summary>
        public decimal FatorEstoqueUnitario { get; private set; }
    }
}
