/*
 * Holds one price-table value for a product: the table id TabelaPrecoId with its profit Lucro and
 * price Preco, stored exactly as passed to the constructor.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoTabelaPrecoValorCommand
    {
        public ProdutoTabelaPrecoValorCommand(Guid tabelaPrecoId, decimal lucro, decimal preco)
        {
            TabelaPrecoId = tabelaPrecoId;
            Lucro = lucro;
            Preco = preco;
        }

        public Guid TabelaPrecoId { get; private set; }
        public decimal Lucro { get; private set; }
        public decimal Preco { get; private set; }
    }
}
