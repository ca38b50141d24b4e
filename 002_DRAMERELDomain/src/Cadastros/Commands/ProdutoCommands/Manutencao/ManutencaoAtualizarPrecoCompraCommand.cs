/*
 * Carries a bulk update of the purchase price: PrecoCompra is applied to the products in Ids for
 * company EmpresaId, and UsuarioId travels with the change. EmpresaId is a byte, so company ids
 * range from 0 to 255.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarPrecoCompraCommand : Command
    {
        public ManutencaoAtualizarPrecoCompraCommand(List<Guid> ids, Guid usuarioId, byte empresaId, decimal precoCompra)
        {
            Ids = ids;
            UsuarioId = usuarioId;
            EmpresaId = empresaId;
            PrecoCompra = precoCompra;
        }

        public List<Guid> Ids { get; private set; }
        public Guid UsuarioId { get; private set; }
        public byte EmpresaId { get; private set; }
        public decimal PrecoCompra { get; private set; }
    }
}
