/*
 * Filter for the monthly client loyalty query: an optional date range and an optional client id.
 * Any of them may be null, and the constructor stores them unchanged.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Commands.AnaliseFidelidadeClienteCommands
{
    public class FidelidadeClienteMesFiltroCommand
    {
        public FidelidadeClienteMesFiltroCommand(DateTime? dataInicial, DateTime? dataFinal, Guid? clienteId)
        {
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            ClienteId = clienteId;
        }

        public DateTime? DataInicial { get; private set; }
        public DateTime? DataFinal { get; private set; }
        public Guid? ClienteId { get; private set; }
    }
}
