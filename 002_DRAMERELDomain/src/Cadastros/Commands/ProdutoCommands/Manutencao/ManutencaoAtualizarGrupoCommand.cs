/*
 * Carries a bulk move of the products in Ids to the group identified by ProdutoGrupoId. The group
 * id is a non-nullable Guid, so a group must always be given.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarGrupoCommand : Command
    {
        public ManutencaoAtualizarGrupoCommand(List<Guid> ids, Guid produtoGrupoId)
        {
            Ids = ids;
            ProdutoGrupoId = produtoGrupoId;
        }

        public List<Guid> Ids { get; private set; }
        public Guid ProdutoGrupoId { get; private set; }
    }
}
