/*
 * Carries a single-product Sku change: ProdutoId picks the product and Sku holds the new value.
 * Both are set only in the constructor.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarSkuCommand : Command
    {
        public ManutencaoAtualizarSkuCommand(Guid produtoId, string sku)
        {
            ProdutoId = produtoId;
            Sku = sku;
        }

        public Guid ProdutoId { get; private set; }
        public string Sku { get; private set; }
    }
}
