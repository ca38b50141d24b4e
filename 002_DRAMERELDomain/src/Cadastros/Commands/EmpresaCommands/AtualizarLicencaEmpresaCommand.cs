/*
 * Pairs one company's byte id with a licence string in a command that cannot change after
 * construction. The string is stored as given, with no format, length or null check.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    public class AtualizarLicencaEmpresaCommand : Command
    {
        public AtualizarLicencaEmpresaCommand(byte id, string licenca)
        {
            Id = id;
            Licenca = licenca;
        }

        public byte Id { get; private set; }
        public string Licenca { get; private set; }
    }
}
