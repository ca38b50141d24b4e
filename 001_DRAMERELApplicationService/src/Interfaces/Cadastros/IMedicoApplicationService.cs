/*
 * Contract for Medico records: view-model CRUD, lookup by Guid or cpfCnpj, and text searches that
 * return domain MedicoBuscarCommand objects.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.MedicoCommand;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IMedicoApplicationService
    {
        MedicoViewModel RecuperarPorID(Guid id);
        MedicoViewModel RecuperarCpfCnpj(string cpfCnpj);
        void Inserir(MedicoViewModel medico);
        void Atualizar(MedicoViewModel medico);
        void Eliminar(MedicoViewModel medico);
        IEnumerable<MedicoBuscarCommand> ProcurarPorTexto(string texto);
        MedicoBuscarCommand ProcurarPorId(Guid id);
        /// <summary>
        /// Overload that deletes by Guid, next to the view-model Eliminar above.
        /// </summary>
        void Eliminar(Guid id);
    }
}
