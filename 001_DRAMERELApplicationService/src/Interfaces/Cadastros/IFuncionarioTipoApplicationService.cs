using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    /// <summary>
    /// Contract for employee types: view-model writes, delete by Guid, and searches by nomeTipo
    /// string.
    /// </summary>
    public interface IFuncionarioTipoApplicationService
    {
        void Inserir(FuncionarioTipoViewModel tipo);
        void Atualizar(FuncionarioTipoViewModel tipo);
        void Eliminar(Guid id);
        FuncionarioTipoViewModel RecuperarPorId(Guid id);
        /// <summary>
        /// Unlike RecuperarPorId, this one returns a List for a single Guid.
        /// </summary>
        List<FuncionarioTipoViewModel> ProcurarPorId(Guid id);
        List<FuncionarioTipoViewModel> ProcurarPorNomeTipo(string nomeTipo);
    }
}
