/*
 * Declares two reports that share the AnaliseFidelidadeClienteViewModel filter: a monthly series
 * and a per-client history summary.
 */
using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.FidelidadeCliente;

namespace DRAMEREL.ApplicationService.Interfaces.Pedido;

public interface IVendaFidelidadeClienteApplicationService
{
    List<FidelidadeClienteMesViewModel> FidelidadeClienteMensal(AnaliseFidelidadeClienteViewModel filtro);
    List<AnaliseClienteHistoricoResumoViewModel> AnaliseHistoricoCliente(AnaliseFidelidadeClienteViewModel filtro);
}
