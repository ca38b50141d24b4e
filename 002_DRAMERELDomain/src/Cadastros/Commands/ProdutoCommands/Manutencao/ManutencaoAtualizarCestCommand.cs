/*
 * Carries a bulk update that applies one Cest value to every product listed in Ids. Both values
 * are set once in the constructor and are read-only from outside afterwards.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarCestCommand : Command
    {
        public ManutencaoAtualizarCestCommand(List<Guid> ids, string cest)
        {
            Ids = ids;
            Cest = cest;
        }

        public List<Guid> Ids { get; private set; }
        public string Cest { get; private set; }
    }
}
