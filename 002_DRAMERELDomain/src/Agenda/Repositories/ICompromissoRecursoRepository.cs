/*
 * Storage contract for appointment resources: insert, update, lookup by id and a name search
 * returning a list, with no removal method.
 */
using DRAMEREL.Domain.Agenda.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Agenda.Repositories
{
    public interface ICompromissoRecursoRepository
    {
        void Inserir(CompromissoRecurso recurso);
        void Atualizar(CompromissoRecurso recurso);
        CompromissoRecurso RecuperarPorId(Guid id);
        List<CompromissoRecurso> ProcurarPorNome(string nomeRecurso);
    }
}
