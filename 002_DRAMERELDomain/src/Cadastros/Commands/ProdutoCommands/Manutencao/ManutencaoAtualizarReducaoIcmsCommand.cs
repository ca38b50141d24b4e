/*
 * Carries a bulk update of the ReducaoIcms value for the products in Ids within company EmpresaId.
 * The decimal is stored as passed, and no range is enforced in this class.
 */
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarReducaoIcmsCommand : Command
    {
        public ManutencaoAtualizarReducaoIcmsCommand(List<Guid> ids, byte empresaId, decimal reducaoIcms)
        {
            Ids = ids;
            EmpresaId = empresaId;
            ReducaoIcms = reducaoIcms;
        }

        public List<Guid> Ids { get; private set; }
        public byte EmpresaId { get; private set; }
        public decimal ReducaoIcms { get; private set; }
    }
}
