/*
 * Contract for ContaGrupo with a full listing, Guid and name lookups, insert, update, delete by
 * entity or by Guid, and text search returning ContaGrupoBuscarCommand projections.
 */
using DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands;
using DRAMEREL.Domain.Valores.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Repositories
{
    public interface IContaGrupoRepository
    {
        IEnumerable<ContaGrupo>
            RecuperarTodos();
        ContaGrupo RecuperarPorID(Guid id);
        /// <summary>
        /// RecuperarNome returns a sequence, so a name can yield several groups or none.
        /// </summary>
        IEnumerable<ContaGrupo> RecuperarNome(string nome);
        void Inserir(ContaGrupo contaGrupo);
        void Atualizar(ContaGrupo contaGrupo);
        void Eliminar(ContaGrupo contaGrupo);
        void Eliminar(Guid id);
        IEnumerable<ContaGrupoBuscarCommand> ProcurarPorNome(string texto);
        ContaGrupoBuscarCommand ProcurarPorId(Guid id);

    }
}
