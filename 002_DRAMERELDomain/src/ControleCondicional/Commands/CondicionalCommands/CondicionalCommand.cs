/*
 * Carries the requests for conditional stock operations. One registers a lending, return or sale
 * of items to a client, optionally paired with a sale command and a second operation handled in
 * the same transaction. Another reverses a recorded operation by its id.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.ControleCondicional.Enums;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;

namespace DRAMEREL.Domain.ControleCondicional.Commands.CondicionalCommands
{
    /// <summary>
    /// Duplicate product ids are allowed. InserirOperacao sums them per product before saving,
    /// while ProcessarItens walks each line separately.
    /// </summary>
    public class CondicionalItemCommand : Command
    {
        public CondicionalItemCommand(Guid produtoId, decimal quantidade)
        {
            ProdutoId = produtoId;
            Quantidade = quantidade;
        }

        public Guid ProdutoId { get; set; }
        public decimal Quantidade { get; set; }
    }

    /// <summary>
    /// When EliminarVenda is true and the stored operation is a sale, the handler deletes the
    /// linked sale instead of reversing balances itself.
    /// </summary>
    public class EstornoOperacaoCondicionalCommand : Command
    {
        public EstornoOperacaoCondicionalCommand(Guid id, bool eliminarVenda)
        {
            Id = id;
            EliminarVenda = eliminarVenda;
        }

        public Guid Id { get; private set; }
        public bool EliminarVenda { get; private set; }
    }

    /// <summary>
    /// The constructor leaves Itens, VendaCommand and OperacaoRestante null. Itens must be set
    /// before handling, because the handler iterates it.
    /// </summary>
    public class IncluirOperacaoCondicionalCommand : Command
    {
        public IncluirOperacaoCondicionalCommand(Guid id, Guid usuarioId, byte empresaId, Guid clienteId, Guid funcionarioId, EOperacaoCondicional operacao)
        {
            Id = id;
            EmpresaId = empresaId;
            UsuarioId = usuarioId;
            ClienteId = clienteId;
            FuncionarioId = funcionarioId;
            Operacao = operacao;
        }

        public Guid Id { get; private set; }
        public byte EmpresaId { get; private set; }
        public Guid UsuarioId { get; set; }
        public Guid ClienteId { get; set; }
        public Guid FuncionarioId { get; set; }
        public EOperacaoCondicional Operacao { get; set; }
        public List<CondicionalItemCommand> Itens { get; set; }
        /// <summary>
        /// Sent through the bus only when it has items, and only after it has received the new
        /// lancamentoId.
        /// </summary>
        public InserirVendaCommand VendaCommand { get; set; }
        /// <summary>
        /// Handled after the main operation within the same transaction. Any OperacaoRestante
        /// nested inside it is never read.
        /// </summary>
        public IncluirOperacaoCondicionalCommand OperacaoRestante { get; set; }
    }
}
