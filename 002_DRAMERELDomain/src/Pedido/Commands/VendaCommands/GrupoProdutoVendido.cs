/*
 * Read-only row pairing a product group's Guid and name with a decimal total; the protected
 * parameterless constructor lets derived types or reflection build an empty instance.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class GrupoProdutoVendido
    {
        protected GrupoProdutoVendido()
        { }

        public GrupoProdutoVendido(Guid produtoGrupoId, string nomeGrupo, decimal total)
        {
            ProdutoGrupoId = produtoGrupoId;
            NomeGrupo = nomeGrupo;
            Total = total;
        }

        public Guid ProdutoGrupoId { get; private set; }
        public string NomeGrupo { get; private set; }
        public decimal Total { get; private set; }
    }
}
