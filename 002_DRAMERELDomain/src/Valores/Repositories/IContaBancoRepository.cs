/*
 * Bank-account contract that uses Incluir for adds and deletes by entity only. An account is found
 * singly by Guid or TEF code, while the cedente search and the table listing return collections.
 */
using DRAMEREL.Domain.Valores.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Repositories
{
    public interface IContaBancoRepository
    {
        void Incluir(ContaBanco contaBanco);
        void Atualizar(ContaBanco contaBanco);
        void Eliminar(ContaBanco contaBanco);
        ContaBanco RecuperarPorId(Guid id);
        ContaBanco RecuperarPorCodigoTef(string codigoTef);
        ICollection<ContaBanco> BuscarPorCedente(string cedente);
        ICollection<ContaBancoTabela> ObterTodasContaBancoTabelas();
    }
}
