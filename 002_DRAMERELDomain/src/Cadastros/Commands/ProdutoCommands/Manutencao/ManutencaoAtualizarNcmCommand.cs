/*
 * Carries a bulk update that sets one Ncm string on all products whose ids are listed in Ids. The
 * values are fixed once the constructor returns.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarNcmCommand : Command
    {
        public ManutencaoAtualizarNcmCommand(List<Guid> ids, string ncm)
        {
            Ids = ids;
            Ncm = ncm;
        }

        public List<Guid> Ids { get; private set; }
        public string Ncm { get; private set; }
    }
}
