/*
 * Carries a company id, an internal code and a token as properties set once in the constructor.
 * Nothing is checked here, so any values, including null strings, are passed on as given.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.DralenixCommands
{
    public class AtualizarEmpresaConfiguracaoDralenixCommand : Command
    {
        public AtualizarEmpresaConfiguracaoDralenixCommand(
            byte empresaId, string codigoInterno, string token): base()
        {
            this.EmpresaId = empresaId;
            this.CodigoInterno = codigoInterno;
            this.Token = token;
        }

        public byte EmpresaId { get; private set; }
        public string CodigoInterno { get; private set; }
        public string Token { get; private set; }
    }
}
