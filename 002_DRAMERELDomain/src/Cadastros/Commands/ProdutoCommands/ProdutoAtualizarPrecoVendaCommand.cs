/*
 * Requests new sale prices for one product at one company, recording the acting user and a stock
 * figure. The per-table prices go into Precos, which starts empty and is filled after
 * construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoAtualizarPrecoVendaCommand : Command
    {
        public List<ProdutoTabelaPrecoValorCommand> Precos { get; set; } = new List<ProdutoTabelaPrecoValorCommand>();

        public ProdutoAtualizarPrecoVendaCommand(Guid usuarioId, Guid produtoId, byte empresaId, decimal estoque)
        {
            UsuarioId = usuarioId;
            ProdutoId = produtoId;
            EmpresaId = empresaId;
            Estoque = estoque;
        }

        public Guid UsuarioId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public byte EmpresaId { get; private set; }
        public decimal Estoque { get; private set; }
    }
}
