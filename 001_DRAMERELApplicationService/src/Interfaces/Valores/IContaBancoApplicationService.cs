using System;
using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Valores;

namespace DRAMEREL.ApplicationService.Interfaces.Valores;

/// <summary>
/// Declares CRUD for bank accounts, keyed by Guid, with searches by cedente text and by TEF code.
/// </summary>
public interface IContaBancoApplicationService
{
    void Incluir(ContaBancoViewModel contaBanco);
    void Atualizar(ContaBancoViewModel contaBanco);
    void Eliminar(Guid id);
    ContaBancoViewModel RecuperarPorId(Guid id);
    List<ContaBancoProcuraViewModel> RecuperarPorCedente(string cedente);
    ContaBancoProcuraViewModel ProcurarPorId(Guid id);
    /// <summary>
    /// Finds an account by its TEF code string rather than by id.
    /// </summary>
    ContaBancoViewModel RecuperarPorCodigoTef(string codigoTef);
    List<ContaBancoTabelaViewModel> RecuperarTodasContaBancoTabelas();
}
