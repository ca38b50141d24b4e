/*
 * Carries a single-product update. Unlike the bulk commands beside it, it names one product by
 * ProdutoId and gives the new CodigoBarra string to store for it.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarCodigoBarraCommand : Command
    {
        public ManutencaoAtualizarCodigoBarraCommand(Guid produtoId, string codigoBarra)
        {
            ProdutoId = produtoId;
            CodigoBarra = codigoBarra;
        }

        public Guid ProdutoId { get; private set; }
        public string CodigoBarra { get; private set; }
    }
}
