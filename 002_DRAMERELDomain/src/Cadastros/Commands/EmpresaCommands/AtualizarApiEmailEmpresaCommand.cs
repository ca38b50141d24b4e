/*
 * Carries the e-mail API choice for one company, named by a byte id from 0 to 255, as a command
 * whose values cannot change after construction.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    public class AtualizarApiEmailEmpresaCommand : Command
    {
        public byte EmpresaId { get; private set; }
        public EApiEmail ApiEmail { get; private set; }

        public AtualizarApiEmailEmpresaCommand(byte empresaId, EApiEmail apiEmail)
        {
            ApiEmail = apiEmail;
            EmpresaId = empresaId;
        }
    }
}
