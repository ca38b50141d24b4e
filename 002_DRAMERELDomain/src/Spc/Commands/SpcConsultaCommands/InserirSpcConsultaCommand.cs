/*
 * Command carrying a document and its query response. The handler turns it into a new SpcConsulta
 * stamped with the current local time.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Spc.Commands.SpcConsultaCommands
{
    public class InserirSpcConsultaCommand : Command
    {
        public InserirSpcConsultaCommand(string documento, string retornoConsulta)
        {
            Documento = documento;
            RetornoConsulta = retornoConsulta;
        }

        public string Documento { get; private set; }
        public string RetornoConsulta { get; private set; }
    }
}
