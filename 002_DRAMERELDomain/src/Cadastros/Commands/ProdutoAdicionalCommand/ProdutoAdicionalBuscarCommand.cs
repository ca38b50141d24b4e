/*
 * Read-only result row for additional product lookups. It pairs the entry's Id and product Id with
 * the product's barcode and name, plus the quantity and price. Unlike the insert and update
 * commands, it does not derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoAdicionalCommand
{
    public class ProdutoAdicionalBuscarCommand
    {
        public ProdutoAdicionalBuscarCommand(Guid id, Guid produtoId, string codigoBarra, string nomeProduto, decimal quantidade, decimal preco)
        {
            Id = id;
            ProdutoId = produtoId;
            CodigoBarra = codigoBarra;
            NomeProduto = nomeProduto;
            Quantidade = quantidade;
            Preco = preco;
        }

        public Guid Id { get; private set; }
        public Guid ProdutoId { get; private set; } 
        public string CodigoBarra { get; private set; }
        public string NomeProduto { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
    }
}
