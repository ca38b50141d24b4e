/*
 * Read model of a sale item joined with its product data; every property has a public setter so
 * query results can be mapped onto it, and TotalLiquido is derived from the other totals rather
 * than stored.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    /// <summary>
    /// Read model of a sale item with its product data. The queries that sum items per product
    /// fill only some of the fields, through the parameterless constructor.
    /// </summary>
    public class VendaItemViewCommand
    {
        /// <summary>
        /// Used when only some columns are filled; the rest keep their defaults (null text, zero
        /// numbers), so TotalLiquido then reflects only the totals that were set.
        /// </summary>
        public VendaItemViewCommand()
        {
        }

        /// <summary>
        /// Fills every settable property; there is no net-total parameter because TotalLiquido is
        /// computed from the three totals.
        /// </summary>
        public VendaItemViewCommand(Guid id, Guid produtoId, string codigoBarra, string sku, string nomeProduto, decimal quantidade, decimal preco,
            decimal totalBruto, decimal totalDesconto, decimal totalAcrescimo, decimal precoCusto, string codigoAnp,
            EProdutoBalancaIntegracao balancaIntegracao, decimal fatorEstoqueUnitario, string observacao, string ncm, int codigoProduto)
        {
            Id = id;
            ProdutoId = produtoId;
            CodigoBarra = codigoBarra;
            Sku = sku;
            NomeProduto = nomeProduto;
            Quantidade = quantidade;
            Preco = preco;
            TotalBruto = totalBruto;
            TotalDesconto = totalDesconto;
            TotalAcrescimo = totalAcrescimo;
            PrecoCusto = precoCusto;
            CodigoAnp = codigoAnp;
            BalancaIntegracao = balancaIntegracao;
            FatorEstoqueUnitario = fatorEstoqueUnitario;
            Observacao = observacao;
            Ncm = ncm;
            CodigoProduto = codigoProduto;
        }

        public Guid Id { get; set; }
        public Guid ProdutoId { get; set; }
        public string CodigoBarra { get; set; }
        public string Sku { get; set; }
        public string NomeProduto { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Preco { get; set; }
        public decimal TotalBruto { get; set; }
        public decimal TotalDesconto { get; set; }
        /// <summary>
        /// TotalLiquido reads this value and the two totals above on every access, for example 50
        /// gross + 5 surcharge - 8 discount = 47, so changing any of them changes the net total.
        /// </summary>
        public decimal TotalAcrescimo { get; set; }
        /// <summary>
        /// Worked out as on the sale item: gross plus surcharge minus discount.
        /// </summary>
        public decimal TotalLiquido => TotalBruto + TotalAcrescimo - TotalDesconto;
        public decimal PrecoCusto { get; set; }
        public string CodigoAnp { get; set; }
        public EProdutoBalancaIntegracao BalancaIntegracao { get; set; }
        public decimal FatorEstoqueUnitario { get; set; }
        public string Observacao { get; set; }
        public string Ncm { get; set; }
        public int CodigoProduto { get; set; }
    }
}
