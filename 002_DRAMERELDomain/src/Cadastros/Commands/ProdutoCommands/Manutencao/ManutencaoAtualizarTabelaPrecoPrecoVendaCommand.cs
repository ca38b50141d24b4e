/*
 * Carries a bulk update of the sale price PrecoVenda for the products in Ids, within price table
 * TabelaPrecoId and company EmpresaId.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarTabelaPrecoPrecoVendaCommand : Command
    {
        public ManutencaoAtualizarTabelaPrecoPrecoVendaCommand(List<Guid> ids, Guid tabelaPrecoId, byte empresaId, decimal precoVenda)
        {
            Ids = ids;
            EmpresaId = empresaId;
            TabelaPrecoId = tabelaPrecoId;
            PrecoVenda = precoVenda;
        }

        public List<Guid> Ids { get; private set; }
        /// <summary>
        /// Unlike the other properties, this one has a public setter, so TabelaPrecoId can be
        /// reassigned after construction.
        /// </summary>
        public Guid TabelaPrecoId { get;  set; }
        public byte EmpresaId { get; private set; }
        public decimal PrecoVenda { get; private set; }
    }
}
