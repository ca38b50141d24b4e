/*
 * Contract for appointment resources: CRUD by view model or id, a full listing, and a search by
 * name.
 */
using DRAMEREL.ApplicationService.ViewModels.Agenda;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Agenda
{
    public interface ICompromissoRecursoApplicationService
    {
        void Inserir(CompromissoRecursoViewModel tipo);
        void Atualizar(CompromissoRecursoViewModel tipo);
        /// <summary>
        /// Deletion is by id here, whereas the appointment service deletes by view model.
        /// </summary>
        void Eliminar(Guid id);
        CompromissoRecursoViewModel RecuperarPorId(Guid id);
        List<CompromissoRecursoViewModel> RecuperarTodos();
        List<CompromissoRecursoViewModel> RecuperarPorNome(string nomeTipo);
    }
}
