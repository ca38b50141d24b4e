/*
 * Contract for units, keyed by a string id instead of a Guid. Writes take UnidadeViewModel, and
 * searches return domain UnidadeBuscarCommand objects.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IUnidadeApplicationService
    {
        UnidadeViewModel RecuperarPorID(string id);
        void Inserir(UnidadeViewModel grupo);
        void Atualizar(UnidadeViewModel grupo);
        void Remover(UnidadeViewModel grupo);
        IEnumerable<UnidadeBuscarCommand> ProcurarPorTexto(string texto);
        UnidadeBuscarCommand ProcurarPorId(string id);
        /// <summary>
        /// Second Remover overload, which removes by string id instead of by view model.
        /// </summary>
        void Remover(string id);
    }
}
