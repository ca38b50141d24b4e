/*
 * Carries a new lot number and expiry date for an existing lot identified by Id; unlike the insert
 * command, it holds no product id.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class AtualizarProdutoLoteCommand : Command
    {
        public AtualizarProdutoLoteCommand(Guid id, string numeroLote, DateTime dataVencimento)
        {
            Id = id;
            NumeroLote = numeroLote;
            DataVencimento = dataVencimento;
        }

        public Guid Id { get; private set; }
        public string NumeroLote { get; private set; }
        public DateTime DataVencimento { get; private set; }
    }
}
