/*
 * Carries a bulk update of the origin value for the products in Ids. The origin is typed as the
 * EOrigemMercadoria enum rather than a free-text string.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarOrigemCommand : Command
    {
        public ManutencaoAtualizarOrigemCommand(List<Guid> ids, EOrigemMercadoria origem)
        {
            Ids = ids;
            Origem = origem;
        }

        public List<Guid> Ids { get; private set; }
        public EOrigemMercadoria Origem { get; private set; }
    }
}
