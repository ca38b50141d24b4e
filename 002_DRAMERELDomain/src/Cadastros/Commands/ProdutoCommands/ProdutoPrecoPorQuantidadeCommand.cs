/*
 * Describes one quantity price tier, running from QuantidadeInicial to QuantidadeFinal, with a
 * cash price PrecoVista and a term price PrecoPrazo. The bounds are stored exactly as given, so
 * keeping them in order and keeping tiers from overlapping is up to the caller.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoPrecoPorQuantidadeCommand
    {
        public ProdutoPrecoPorQuantidadeCommand(Guid id, decimal quantidadeInicial, decimal quantidadeFinal, decimal precoVista, decimal precoPrazo)
        {
            Id = id;
            QuantidadeInicial = quantidadeInicial;
            QuantidadeFinal = quantidadeFinal;
            PrecoVista = precoVista;
            PrecoPrazo = precoPrazo;
        }

        public Guid Id { get; private set; }
        public decimal QuantidadeInicial { get; private set; }
        public decimal QuantidadeFinal { get; private set; }
        public decimal PrecoVista { get; private set; }
        public decimal PrecoPrazo { get; private set; }
    }
}
