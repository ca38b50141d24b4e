/*
 * Contract for ContaContabil records: writes use ContaContabilViewModel, delete and lookups go by
 * Guid, and searches return domain command objects instead of view models.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IContaContabilApplicationService
    {
        void Inserir(ContaContabilViewModel conta);
        void Atualizar(ContaContabilViewModel conta);
        void Eliminar(Guid id);
        ContaContabilViewModel RecuperarPorID(Guid id);
        /// <summary>
        /// ContaContabilBuscarCommand is written with its full namespace because only
        /// ProdutoCommands is imported here.
        /// </summary>
        IEnumerable<Domain.Cadastros.Commands.ContaContabilCommand.ContaContabilBuscarCommand> ProcurarPorTexto(string texto);
        Domain.Cadastros.Commands.ContaContabilCommand.ContaContabilBuscarCommand ProcurarPorId(Guid id);
    }
}
