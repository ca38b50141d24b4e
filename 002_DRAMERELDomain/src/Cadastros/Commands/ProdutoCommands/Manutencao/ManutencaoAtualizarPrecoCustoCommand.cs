/*
 * Carries a bulk update of the cost price: PrecoCusto is applied to the products in Ids for
 * company EmpresaId, and UsuarioId travels with the change. EmpresaId is a byte, so company ids
 * range from 0 to 255.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarPrecoCustoCommand : Command
    {
        public ManutencaoAtualizarPrecoCustoCommand(List<Guid> ids, Guid usuarioId, byte empresaId, decimal precoCusto)
        {
            Ids = ids;
            UsuarioId = usuarioId;
            EmpresaId = empresaId;
            PrecoCusto = precoCusto;
        }

        public List<Guid> Ids { get; private set; }
        public Guid UsuarioId { get; private set; }
        public byte EmpresaId { get; private set; }
        public decimal PrecoCusto { get; private set; }
    }
}
