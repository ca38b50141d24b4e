/*
 * Product event shaped like the other BaseProdutoEvent subclasses: its constructor sets Id and
 * NomeProduto and nothing else.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEvents
{
    public class ProdutoEliminadoEvent : BaseProdutoEvent
    {
        public ProdutoEliminadoEvent(Guid id, string nomeProduto)
        {
            Id = id;
            NomeProduto = nomeProduto;
        }
    }
}
