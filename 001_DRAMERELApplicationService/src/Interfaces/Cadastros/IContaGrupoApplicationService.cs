/*
 * Contract for account groups: ContaGrupoViewModel is used for reads and writes, and searches
 * return ContaGrupoBuscarCommand from the Domain.Valores namespace.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IContaGrupoApplicationService
    {
        ContaGrupoViewModel RecuperarPorID(Guid id);
        void Inserir(ContaGrupoViewModel contaGrupo);
        void Atualizar(ContaGrupoViewModel contaGrupo);
        /// <summary>
        /// Remover has two overloads, one taking the full view model and one at the end taking only
        /// a Guid.
        /// </summary>
        void Remover(ContaGrupoViewModel contaGrupo);
        IEnumerable<Domain.Valores.Commands.ContaGrupoCommands.ContaGrupoBuscarCommand> ProcurarPorTexto(string texto);
        Domain.Valores.Commands.ContaGrupoCommands.ContaGrupoBuscarCommand ProcurarPorId(Guid id);
        void Remover(Guid id);
    }
}
