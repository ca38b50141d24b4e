/*
 * Sets a per-client sale price for one Produto, linking a Cliente and a Produto by their Ids. It
 * does not derive from Entity, so it carries no Id of its own and no EhValido.
 */
namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class ClientePrecoEspecial
    {
        protected ClientePrecoEspecial() { }

        public ClientePrecoEspecial(Guid clienteId, Guid produtoId, decimal precoVenda)
        {
            ClienteId = clienteId;
            ProdutoId = produtoId;
            PrecoVenda = precoVenda;
        }

        public Guid ClienteId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public decimal PrecoVenda { get; private set; }

        public virtual Cliente Cliente { get; set; }
        public virtual Produto Produto { get; set; }
    }
}
