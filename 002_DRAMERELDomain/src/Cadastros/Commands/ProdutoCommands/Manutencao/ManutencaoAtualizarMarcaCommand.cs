/*
 * Carries a bulk update that assigns the brand ProdutoMarcaId to the products in Ids. The id is
 * nullable, so the command can carry null in place of a brand id.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarMarcaCommand : Command
    {
        public ManutencaoAtualizarMarcaCommand(List<Guid> ids, Guid? produtoMarcaId)
        {
            Ids = ids;
            ProdutoMarcaId = produtoMarcaId;
        }

        public List<Guid> Ids { get; private set; }
        public Guid? ProdutoMarcaId { get; private set; }
    }
}
