/*
 * Carries a new lot for a product: its own Id, the owning ProdutoId, the lot number and the expiry
 * date, all fixed at construction by private setters.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class InserirProdutoLoteCommand : Command
    {
        public InserirProdutoLoteCommand(Guid id, Guid produtoId, string numeroLote, DateTime dataVencimento)
        {
            Id = id;
            ProdutoId = produtoId;
            NumeroLote = numeroLote;
            DataVencimento = dataVencimento;
        }

        public Guid Id { get; private set; }
        public Guid ProdutoId { get; private set; }
        public string NumeroLote { get; private set; }
        public DateTime DataVencimento { get; private set; }
    }
}
