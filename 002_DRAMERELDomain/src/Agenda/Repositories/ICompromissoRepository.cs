/*
 * Storage contract for appointments, including Eliminar for actual removal, a lookup by id and an
 * enumeration of all appointments.
 */
using DRAMEREL.Domain.Agenda.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Agenda.Repositories
{
    public interface ICompromissoRepository
    {
        void Inserir(Compromisso compromisso);
        void Atualizar(Compromisso compromisso);
        void Eliminar(Compromisso compromisso);
        Compromisso RecuperarPorId(Guid i);
        IEnumerable<Compromisso> RecuperarTodos();
    }
}
