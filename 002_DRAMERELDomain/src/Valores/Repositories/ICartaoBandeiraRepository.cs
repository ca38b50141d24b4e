/*
 * Card-brand contract keyed by byte id, with insert, update, and lookup by id or brand name.
 */
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.Valores.Repositories
{
    public interface ICartaoBandeiraRepository
    {
        void Inserir(CartaoBandeira bandeira);
        void Atualizar(CartaoBandeira bandeira);
        CartaoBandeira RecuperarPorId(byte id);
        CartaoBandeira RecuperarPorNomeBandeira(string nomeBandeira);
    }
}
