/*
 * Product event built from an Id and NomeProduto, both stored directly in the base's properties.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEvents
{
    public class ProdutoInseridoEvent : BaseProdutoEvent
    {
        public ProdutoInseridoEvent(Guid id, string nomeProduto)
        {
            Id = id;
            NomeProduto = nomeProduto;
        }
    }
}
