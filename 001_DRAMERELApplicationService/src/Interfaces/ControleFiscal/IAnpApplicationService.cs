/*
 * Declares ANP maintenance keyed by a string codigoAnp rather than a Guid, plus a text search.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.ControleFiscal
{
    public interface IAnpApplicationService
    {
        AnpViewModel RecuperarPorCodigoAnp(string codigoAnp);

        void Inserir(AnpViewModel anp);

        void Atualizar(AnpViewModel anp);

        void Eliminar(string codigoAnp);

        IEnumerable<AnpViewModel> ProcurarPorTexto(string texto);

        /// <summary>
        /// Has the same signature as RecuperarPorCodigoAnp: a code string in, one AnpViewModel out.
        /// </summary>
        AnpViewModel ProcurarPorCodigoAnp(string codigoAnp);
    }
}
