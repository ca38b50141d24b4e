/*
 * Product event that stores the given Id and NomeProduto through the base's protected setters and
 * adds no fields.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEvents
{
    public class ProdutoAtualizadoEvent : BaseProdutoEvent
    {
        public ProdutoAtualizadoEvent(Guid id, string nomeProduto)
        {
            Id = id;
            NomeProduto = nomeProduto;
        }
    }
}
