/*
 * Carries optional criteria for searching products: supplier, group, parent group, brand, a list
 * of subgroups, and flags for including eliminated products, requiring stock, or limiting to scale
 * products.
 */
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoFiltroCommand
    {
        /// <summary>
        /// No filter: every product that is not eliminated.
        /// </summary>
        public ProdutoFiltroCommand() { }

        /// <summary>
        /// Arguments are stored as given; the subgroup list is kept by reference, not copied.
        /// </summary>
        public ProdutoFiltroCommand(Guid? fornecedorId, Guid? produtoGrupoId, Guid? produtoGrupoPaiId, Guid? produtoMarcaId, bool produtosEliminados, List<Guid> produtoSubgrupoIds, bool apenasProdutosComEstoque, bool apenasProdutosBalanca)
        {
            FornecedorId = fornecedorId;
            ProdutoGrupoId = produtoGrupoId;
            ProdutoGrupoPaiId = produtoGrupoPaiId;
            ProdutoMarcaId = produtoMarcaId;
            ProdutosEliminados = produtosEliminados;
            ProdutoSubgrupoIds = produtoSubgrupoIds;
            ApenasProdutosComEstoque = apenasProdutosComEstoque;
            ApenasProdutosBalanca = apenasProdutosBalanca;
        }

        public Guid? FornecedorId { get; private set; }
        public Guid? ProdutoGrupoId { get; private set; }
        public Guid? ProdutoGrupoPaiId { get; private set; }
        /// <summary>
        /// Unlike the Guid criteria, the subgroup list and the boolean flags have public setters
        /// and can be changed after construction.
        /// </summary>
        public List<Guid> ProdutoSubgrupoIds { get; set; }
        public Guid? ProdutoMarcaId { get; private set; }
        public bool ProdutosEliminados { get; set; }
        public bool ApenasProdutosComEstoque { get; set; }
        public bool ApenasProdutosBalanca { get; set; }
    }
}
