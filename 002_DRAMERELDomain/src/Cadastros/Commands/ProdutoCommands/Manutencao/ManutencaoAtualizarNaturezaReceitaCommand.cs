/*
 * Carries a bulk update that gives every product in Ids the same NaurezaReceita string. The
 * property keeps the constructor parameter's spelling, so callers must use that exact name.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarNaturezaReceitaCommand : Command
    {
        public ManutencaoAtualizarNaturezaReceitaCommand(List<Guid> ids, string naurezaReceita)
        {
            Ids = ids;
            NaurezaReceita = naurezaReceita;
        }

        public List<Guid> Ids { get; private set; }
        public string NaurezaReceita { get; private set; }
    }
}
