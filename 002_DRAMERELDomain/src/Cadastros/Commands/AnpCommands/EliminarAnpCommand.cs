/*
 * Delete command carrying only the ANP code used to look the record up.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.AnpCommands
{
    public class EliminarAnpCommand : Command    
    {  
        public EliminarAnpCommand(string codigoAnp)
        {
            CodigoAnp = codigoAnp;
        }

        public string CodigoAnp { get; private set; }
    }
}
