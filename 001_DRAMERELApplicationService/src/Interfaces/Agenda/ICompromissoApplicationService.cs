/*
 * Contract for managing appointments: insert, update, delete, lookup by id, a full listing, and a
 * separate manual insertion.
 */
using DRAMEREL.ApplicationService.ViewModels.Agenda;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Agenda
{
    public interface ICompromissoApplicationService
    {
        void Inserir(CompromissoViewModel compromisso);
        void Atualizar(CompromissoViewModel compromisso);
        void Eliminar(CompromissoViewModel compromisso);
        CompromissoViewModel RecuperarPorId(Guid id);
        List<CompromissoViewModel> RecuperarTodos();
        /// <summary>
        /// Manual insertion takes its own inclusion view model, not CompromissoViewModel.
        /// </summary>
        void InserirManual(CompromissoInclusaoViewModel compromisso);
    }
}
