/*
 * Persistence contract for AdquirenteBandeira keyed by Guid: existence check, insert, update,
 * fetch, and delete by id alone.
 */
using DRAMEREL.Domain.Valores.Entities;
using System;

namespace DRAMEREL.Domain.Valores.Repositories
{
    public interface IAdquirenteBandeiraRepository
    {
        bool VerificarExistenciaPorId(Guid id);
        void Inserir(AdquirenteBandeira bandeira);
        void Atualizar(AdquirenteBandeira bandeira);
        AdquirenteBandeira RecuperarPorId(Guid id);
        void Eliminar(Guid id);
    }
}
