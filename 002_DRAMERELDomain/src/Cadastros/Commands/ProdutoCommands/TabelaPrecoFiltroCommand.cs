/*
 * Filters price tables by product group and by parent group; either id may be null, and both are
 * stored exactly as passed.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class TabelaPrecoFiltroCommand
    {
        public TabelaPrecoFiltroCommand(Guid? produtoGrupoId, Guid? produtoGrupoPaiId)
        {
            ProdutoGrupoId = produtoGrupoId;
            ProdutoGrupoPaiId = produtoGrupoPaiId;
        }

        public Guid? ProdutoGrupoId { get; private set; }
        public Guid? ProdutoGrupoPaiId { get; private set; }
    }
}
