using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    /// <summary>
    /// Contract for supplier types: insert and update take FornecedorTipoViewModel, delete and
    /// lookup use a Guid, and ProcurarPorNome returns a List.
    /// </summary>
    public interface IFornecedorTipoApplicationService
    {
        void Inserir(FornecedorTipoViewModel tipo);
        void Atualizar(FornecedorTipoViewModel tipo);
        void Eliminar(Guid id);
        FornecedorTipoViewModel RecuperarPorId(Guid id);
        List<FornecedorTipoViewModel> ProcurarPorNome(string nome);
    }
}
