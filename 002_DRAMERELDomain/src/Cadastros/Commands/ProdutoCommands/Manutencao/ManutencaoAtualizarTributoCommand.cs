/*
 * Carries a bulk update of the tax value for the products in Ids and company EmpresaId. It uses
 * the EFiscalTributo enum from the fiscal enums rather than a code string.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarTributoCommand : Command
    {
        public ManutencaoAtualizarTributoCommand(List<Guid> ids, byte empresaId, EFiscalTributo tributo)
        {
            Ids = ids;
            EmpresaId = empresaId;
            Tributo = tributo;
        }

        public List<Guid> Ids { get; private set; }
        public byte EmpresaId { get; private set; }
        public EFiscalTributo Tributo { get; private set; }
    }
}
