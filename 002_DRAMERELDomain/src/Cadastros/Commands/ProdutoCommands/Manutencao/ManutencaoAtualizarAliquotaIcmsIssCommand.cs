/*
 * Carries a bulk request to set one IcmsIss rate on many products for a single company: Ids lists
 * the products, EmpresaId names the company and AliquotaIcmsIss holds the rate to apply.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarAliquotaIcmsIssCommand : Command
    {
        public ManutencaoAtualizarAliquotaIcmsIssCommand(List<Guid> ids, byte empresaId, decimal aliquotaIcmsIss)
        {
            Ids = ids;
            EmpresaId = empresaId;
            AliquotaIcmsIss = aliquotaIcmsIss;
        }

        public List<Guid> Ids { get; private set; }
        public byte EmpresaId { get; private set; }
        public decimal AliquotaIcmsIss { get; private set; }
    }
}
