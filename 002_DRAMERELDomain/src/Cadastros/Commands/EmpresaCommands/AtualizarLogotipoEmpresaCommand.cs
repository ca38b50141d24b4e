/*
 * Carries new logo bytes for one company. The array is kept by reference, so any change the caller
 * makes to it afterwards is seen by whoever reads Logotipo.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    public class AtualizarLogotipoEmpresaCommand : Command
    {
        public AtualizarLogotipoEmpresaCommand(byte empresaId, byte[] logotipo)
        {
            EmpresaId = empresaId;
            Logotipo = logotipo;
        }

        public byte EmpresaId { get; private set; }
        public byte[] Logotipo { get; private set; }
    }
}
