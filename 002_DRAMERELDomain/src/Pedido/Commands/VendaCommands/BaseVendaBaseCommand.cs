/*
 * Abstract base holding the fields shared by sale commands: ids, customer document, totals,
 * coupon, vehicle, note, financial values, the item list, and marketplace, pre-sale, OrdemServico
 * and OrcamentoId data. Setters are protected so only derived types fill them, except Veiculo,
 * which any caller may set.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public abstract class BaseVendaBaseCommand : Command
    {
        /// <summary>
        /// Declared with new, so it hides an inherited Id; code that reads Id through a Command
        /// reference gets the base member, not this one.
        /// </summary>
        public new Guid Id { get; protected set; }
        public Guid LancamentoId { get; protected set; }
        public Guid FuncionarioId { get; protected set; }
        public Guid ClienteId { get; protected set; }
        public CPFCNPJ CpfCnpj { get; protected set; }
        public decimal TotalProdutos { get; protected set; }
        public decimal TotalDesconto { get; protected set; }
        public decimal TotalAcrescimo { get; protected set; }
        public decimal TotalLiquido { get; protected set; }
        public string Cupom { get; protected set; }
        public VendaVeiculoCommand? Veiculo { get; set; }
        public string? Observacao { get; protected set; }
        public List<BaseFinanceiroValorCommand> Valores { get; protected set; }
        public List<VendaItemCommand> Itens { get; protected set; }

        //marketplace
        public Guid? MarketPlaceId { get; protected set; }
        public int NumeroNotaMarketPlace { get; protected set; }
        public decimal FreteMarketPlace { get; protected set; }
        public bool Prevenda { get; protected set; }
        public bool OrdemServico { get; protected set; }
        public Guid? OrcamentoId { get; protected set; }

        /// <summary>
        /// Appends to Itens, which must already be a list; InserirVendaCommand's constructor sets
        /// it to an empty one.
        /// </summary>
        public void AdicionarProduto(VendaItemCommand item)
        {
            Itens.Add(item);
        }

        /// <summary>
        /// Replaces Valores with the given list reference rather than appending to it, so a second
        /// call discards the first list.
        /// </summary>
        public void AdicionarFinanceiroValor(List<BaseFinanceiroValorCommand> valores)
        {
            Valores = valores;
        }
    }
}
