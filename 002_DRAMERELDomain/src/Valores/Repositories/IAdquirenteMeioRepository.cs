/*
 * Same Guid-keyed contract for AdquirenteMeio: existence check, insert, update, fetch, and delete
 * by id.
 */
using DRAMEREL.Domain.Valores.Entities;
using System;

namespace DRAMEREL.Domain.Valores.Repositories
{
    public interface IAdquirenteMeioRepository
    {
        bool VerificarExistenciaPorId(Guid id);
        void Inserir(AdquirenteMeio meio);
        void Atualizar(AdquirenteMeio meio);
        AdquirenteMeio RecuperarPorId(Guid id);
        void Eliminar(Guid id);
 }
}
