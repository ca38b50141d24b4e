/*
 * Carries a bulk update of the profit value Lucro for the products in Ids. The update is scoped to
 * one price table, TabelaPrecoId, and one company, EmpresaId. All four values come from the
 * constructor and cannot be changed from outside afterwards.
 */
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarTabelaPrecoLucroCommand : Command
    {
        public ManutencaoAtualizarTabelaPrecoLucroCommand(List<Guid> ids, Guid tabelaPrecoId, byte empresaId, decimal lucro)
        {
            Ids = ids;
            TabelaPrecoId = tabelaPrecoId;
            EmpresaId = empresaId;
            Lucro = lucro;
        }

        public List<Guid> Ids { get; private set; }
        public Guid TabelaPrecoId { get; private set; }
        public byte EmpresaId { get; private set; }
        public decimal Lucro { get; private set; }
    }
}
