/*
 * Command carrying a document and a new query response. The handler uses it to load the existing
 * SpcConsulta for that document and overwrite its response.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Spc.Commands.SpcConsultaCommands
{
    public class AtualizarSpcConsultaCommand : Command
    {
        public AtualizarSpcConsultaCommand(string documento, string retornoConsulta)
        {
            Documento = documento;
            RetornoConsulta = retornoConsulta;
        }

        public string Documento { get; private set; }
        public string RetornoConsulta { get; private set; }
    }
}
