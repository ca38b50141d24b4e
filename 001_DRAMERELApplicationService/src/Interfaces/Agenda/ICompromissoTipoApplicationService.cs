/*
 * Contract for appointment types: insert, update, delete by id, lookup by id, a full listing, and
 * a name search.
 */
using DRAMEREL.ApplicationService.ViewModels.Agenda;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Agenda
{
    public interface ICompromissoTipoApplicationService
    {
        void Inserir(CompromissoTipoViewModel tipo);
        void Atualizar(CompromissoTipoViewModel tipo);
        void Eliminar(Guid id);
        CompromissoTipoViewModel RecuperarPorId(Guid id);
        List<CompromissoTipoViewModel> RecuperarTodos();
        /// <summary>
        /// The name search returns a list, so several types may match one name.
        /// </summary>
        List<CompromissoTipoViewModel> RecuperarPorNome(string nomeTipo);
    }
}
