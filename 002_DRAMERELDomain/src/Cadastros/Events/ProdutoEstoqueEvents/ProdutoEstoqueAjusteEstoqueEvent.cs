/*
 * Carries only Id and Estoque, so the other inherited properties keep their defaults, such as zero
 * prices, Guid.Empty ProdutoId and Ativo false.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEstoqueEvents
{
    public class ProdutoEstoqueAjusteEstoqueEvent : BaseProdutoEstoqueEvent
    {
        public ProdutoEstoqueAjusteEstoqueEvent(Guid id, decimal estoque)
        {
            Id = id;
            Estoque = estoque;
        }
    }
}
