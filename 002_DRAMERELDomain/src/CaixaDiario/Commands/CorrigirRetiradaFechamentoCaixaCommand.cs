/*
 * Asks the handler to rebuild the closing withdrawals of every closed session of one company,
 * given by its byte id.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class CorrigirRetiradaFechamentoCaixaCommand : Command
    {
        public CorrigirRetiradaFechamentoCaixaCommand(byte empresaId)
        {
            EmpresaId = empresaId;
        }

        public byte EmpresaId { get; private set; }
    }
}
