/*
 * Update command for an additional product entry. It carries the entry's own Id, the product Id, a
 * byte company Id, a quantity and a price. It has the same shape as the insert command and is
 * consumed by ProdutoAdicionalCommandHandler.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoAdicionalCommand
{
    public class AtualizarProdutoAdicionalCommand : Command
    {
        public AtualizarProdutoAdicionalCommand(Guid id, Guid produtoId, byte empresaId, decimal quantidade, decimal preco)
        {
            Id = id;
            ProdutoId = produtoId;
            EmpresaId = empresaId;
            Quantidade = quantidade;
            Preco = preco;
        }

        public Guid Id { get; private set; }
        public Guid ProdutoId { get; private set; }
        public byte EmpresaId { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
    }
}
