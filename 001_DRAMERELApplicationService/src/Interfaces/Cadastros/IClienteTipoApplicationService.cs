/*
 * Contract for client types: writes and reads use ClienteTipoViewModel, the update method is named
 * Alterar, delete and lookup go by Guid, and search goes by a nomeTipo string.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IClienteTipoApplicationService
    {
        void Inserir(ClienteTipoViewModel tipo);
        void Alterar(ClienteTipoViewModel tipo);
        void Eliminar(Guid id);
        ClienteTipoViewModel RecuperarPorId(Guid id);
        List<ClienteTipoViewModel> RecuperarPorNomeTipo(string nomeTipo);
    }
}
