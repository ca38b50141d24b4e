/*
 * Single query returning a List of cheque view projections selected by a ChequeFiltroCommand.
 */
using DRAMEREL.Domain.Valores.Commands.ChequeCommands;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Repositories
{
    public interface IChequeRepository
    {
        List<FinanceiroValorChequeViewCommand> Consulta(ChequeFiltroCommand filtro);
    }
}
