/*
 * Persistence contract for units, keyed by a string id rather than a Guid. Searches return
 * UnidadeBuscarCommand rows, while RecuperarPorId and RecuperarNome return Unidade entities.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
    public interface IUnidadeRepository
    {
        IEnumerable<UnidadeBuscarCommand> ProcurarPorTexto(string nome);
        UnidadeBuscarCommand ProcurarPorId(string id);
        IEnumerable<Unidade> RecuperarTodos();
        Unidade RecuperarPorId(String id);
        IEnumerable<Unidade> RecuperarNome(string nome);
        void Inserir(Unidade unidade);
        void Atualizar(Unidade unidade);
        /// <summary>
        /// Returns a bool for a unit string, so callers can test for it before Inserir.
        /// </summary>
        bool ExisteUnidade(string unidade);
    }
}
