/*
 * Links one product group to a comanda printer; the handler matches existing group rows by this
 * Id.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    public class ImpressoraComandaGrupoCommand
    {
        public ImpressoraComandaGrupoCommand(Guid id, Guid produtoGrupoId)
        {
            Id = id;
            ProdutoGrupoId = produtoGrupoId;
        }

        public Guid Id { get; private set; }
        public Guid ProdutoGrupoId { get; private set; }
    }
}
