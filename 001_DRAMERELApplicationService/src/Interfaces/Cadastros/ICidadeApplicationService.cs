/*
 * Contract for cities: CRUD through CidadeViewModel, removal by model or by id, and text and id
 * searches.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.CidadeCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface ICidadeApplicationService
    {
        CidadeViewModel RecuperarPorID(Guid id);
        void Inserir(CidadeViewModel grupo);
        void Atualizar(CidadeViewModel grupo);
        void Remover(CidadeViewModel grupo);
        /// <summary>
        /// Both searches return domain CidadeBuscarCommand objects rather than view models.
        /// </summary>
        IEnumerable<CidadeBuscarCommand> ProcurarPorTexto(string texto);
        CidadeBuscarCommand ProcurarPorId(Guid id);
        void Remover(Guid id);
    }
}
