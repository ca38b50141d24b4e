/*
 * Carries one product batch: its Id, the batch number text and the expiry date. All three are
 * assigned once in the constructor and are read-only from outside.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoLoteCommand
    {
        public ProdutoLoteCommand(Guid id, string numeroLote, DateTime dataVencimento)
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
