/*
 * Carries a whole ConfiguracaoServidorEmail value for one company, so the mail server settings
 * travel as one object rather than as separate fields. The constructor parameter is named
 * configuracao but fills ServidorEmail.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.ValueObjects;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    public class AtualizarServidorEmailCommand : Command
    {
        public AtualizarServidorEmailCommand(byte empresaId, ConfiguracaoServidorEmail configuracao)
        {
            EmpresaId = empresaId;
            ServidorEmail = configuracao;
        }

        public byte EmpresaId { get; private set; }
        public ConfiguracaoServidorEmail ServidorEmail { get; private set; }
    }
}
