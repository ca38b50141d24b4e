using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Bancario;
using DRAMEREL.ApplicationService.ViewModels.Valores;

namespace DRAMEREL.ApplicationService.Interfaces.Valores;

/// <summary>
/// Declares a bank statement query, a status update and a combined deposit and withdrawal operation
/// on DepositoSaqueViewModel.
/// </summary>
public interface IBancoApplicationService
{
    List<ExtratoContaViewModel> Extrato(BancoValorFiltroViewModel filtro);
    void AtualizarStatus(BancoValorAlterarStatusViewModel status);

    void DepositarSacar(DepositoSaqueViewModel deposito);
}
