/*
 * Join entity linking one ImpressoraComanda, through ComandaImpressoraId, to one ProdutoGrupo. Its
 * navigation properties are not virtual, unlike those of the other entities here.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
namespace DRAMEREL.Domain.Pedido.Entities;

public class ImpressoraComandaGrupo : Entity
{
    public ImpressoraComandaGrupo(Guid id, Guid comandaImpressoraId, Guid produtoGrupoId)
    {
        Id = id;
        ComandaImpressoraId = comandaImpressoraId;
        ProdutoGrupoId = produtoGrupoId;
    }

    public Guid ComandaImpressoraId { get; private set; }
    public Guid ProdutoGrupoId { get; private set; }
    
    public ImpressoraComanda ComandaImpressora { get; set; }
    public ProdutoGrupo ProdutoGrupo { get; set; }
}
