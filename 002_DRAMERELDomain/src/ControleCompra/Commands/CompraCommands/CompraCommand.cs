/*
 * Defines the command payloads for purchases. One command carries the values needed to link a
 * supplier's product code to a product with a sale fraction. An abstract base holds a purchase
 * note's header, totals, flags, item lines and payments, which concrete purchase commands fill
 * through protected setters.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.ControleCompra.Enums;
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;

namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands
{
    /// <summary>
    /// Carries the same four values that CompraProdutoFornecedorCodigo stores. That entity can
    /// change only ProdutoId and FracaoVenda after construction.
    /// </summary>
    public class AtualizarVinculoProdutoFornecedorCommand : Command
    {
        /// <summary>
        /// Stores each argument as given, with no checks for empty codes, empty Guids, or zero or
        /// negative fractions.
        /// </summary>
        public AtualizarVinculoProdutoFornecedorCommand(string codigoProdutoFornecedor, Guid fornecedorId, Guid produtoId, decimal fracaoVenda)
        {
            CodigoProdutoFornecedor = codigoProdutoFornecedor;
            FornecedorId = fornecedorId;
            ProdutoId = produtoId;
            FracaoVenda = fracaoVenda;

        }

        public string CodigoProdutoFornecedor { get; private set; }
        public Guid FornecedorId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public decimal FracaoVenda { get; private set; }

    }

    /// <summary>
    /// Has only a protected parameterless constructor and protected setters, so only derived
    /// commands can create and fill it. Produtos and Pagamentos stay null until a derived command
    /// assigns them.
    /// </summary>
    public abstract class BaseCompraCommand : Command
    {
        public Guid Id { get; protected set; }
        public DateTime DataNota { get; protected set; }
        public DateTime DataEntrega { get; protected set; }
        public string NumeroNota { get; protected set; }
        public string Serie { get; protected set; }
        public string ChaveAcesso { get; protected set; }
        public Guid PessoaId { get; protected set; }
        public decimal TotalProduto { get; protected set; }
        public decimal Desconto { get; protected set; }
        public decimal TotalIcms { get; protected set; }
        public decimal TotalIpi { get; protected set; }
        public decimal TotalSt { get; protected set; }
        public decimal TotalPis { get; protected set; }
        public decimal TotalCofins { get; protected set; }
        public decimal TotalFrete { get; protected set; }
        public bool FreteIncluso { get; protected set; }
        public decimal TotalOutros { get; protected set; }
        public decimal TotalFcpSt { get; protected set; }
        public decimal TotalCompra { get; protected set; }
        public decimal TotalPago { get; protected set; }
        public bool AtualizaEstoque { get; protected set; }
        public EOpcaoAtualizarCusto AtualizarCusto { get; protected set; }
        /// <summary>
        /// FinanceiroLancado and Pagamentos have no counterpart on the Compra entity. Compra, in
        /// turn, adds LancamentoId and EmpresaId, which this command lacks.
        /// </summary>
        public bool FinanceiroLancado { get; protected set; }
        /// <summary>
        /// Item lines travel as CompraProdutoCommand instances, whereas the entity keeps them as
        /// CompraProduto entities.
        /// </summary>
        public List<CompraProdutoCommand> Produtos { get; protected set; }
        public List<BaseFinanceiroValorCommand> Pagamentos { get; protected set; }

        protected BaseCompraCommand() { }
    }
}
