/*
 * Storage contract for appointment types: insert, update, lookup by id or name and listing all;
 * deletion is done by updating the flagged entity.
 */
using DRAMEREL.Domain.Agenda.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Agenda.Repositories
{
    public interface ICompromissoTipoRepository
    {
        void Inserir(CompromissoTipo tipo);
        void Atualizar(CompromissoTipo tipo);
        CompromissoTipo RecuperarPorId(Guid id);
        IEnumerable<CompromissoTipo> RecuperarPorNome(string nomeTipo);
        IEnumerable<CompromissoTipo> RecuperarTodos();
    }
}
