/*
 * Message consumed by ProdutoDralenixCommandHandler. EmpresaId and CodigoInternoDralenix identify
 * the link to look up, and ProdutoId and PrecoVenda are the values compared against it and then
 * written on insert or update.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoDralenixCommands
{
    public class VincularProdutoDralenixCommand : Command
    {
        public VincularProdutoDralenixCommand(byte empresaId, Guid produtoId, string codigoInternoDralenix, decimal precoVenda) : base()
        {
            this.EmpresaId = empresaId;
            this.ProdutoId = produtoId;
            this.CodigoInternoDralenix = codigoInternoDralenix;
            this.PrecoVenda = precoVenda;
        }

        public byte EmpresaId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public string CodigoInternoDralenix { get; private set; }
        public decimal PrecoVenda { get; private set; }
    }
}
