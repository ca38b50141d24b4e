/*
 * Bundles the parameters of a product search: the text, the field it is matched against through
 * EProdutoBusca, the company, the price table and two flags, plus an optional restriction to one
 * product group.
 */
using System;
using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoProcuraFiltroCommand
    {
        /// <summary>
        /// eliminado defaults to false and produtoGrupoId defaults to null, so the shortest call
        /// passes only the text, the search field, the company, the percentage flag and the price
        /// table.
        /// </summary>
        public ProdutoProcuraFiltroCommand(string texto, EProdutoBusca campoBusca, byte empresaId, bool buscarProdutoPorcentagem, Guid tabelaPrecoId, bool eliminado = false, Guid? produtoGrupoId = null)
        {
            Texto = texto;
            CampoBusca = campoBusca;
            EmpresaId = empresaId;
            BuscarProdutoPorcentagem = buscarProdutoPorcentagem;
            TabelaPrecoId = tabelaPrecoId;
            Eliminado = eliminado;
            ProdutoGrupoId = produtoGrupoId;
        }

        public string Texto { get; private set; }
        public EProdutoBusca CampoBusca { get; private set; }
        public byte EmpresaId { get; private set; }
        public bool BuscarProdutoPorcentagem { get; private set; }
        public bool Eliminado { get; private set; }
        public Guid TabelaPrecoId { get; private set; }
        public Guid? ProdutoGrupoId { get; private set; }
    }
}
