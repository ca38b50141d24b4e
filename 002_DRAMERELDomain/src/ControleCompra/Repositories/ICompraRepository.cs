/*
 * Persistence contract for purchases: insert, delete, filtered consultation, and lookup by id, by
 * access key, or by company and period. It also has item queries tied to an inventory date, calls
 * that merge two products or two people into one, and a lookup of linked purchase items.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.ControleCompra.Commands;
using DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;
using DRAMEREL.Domain.ControleCompra.Entities;

namespace DRAMEREL.Domain.ControleCompra.Repositories
{
    public interface ICompraRepository
    {
        void InserirCompra(Compra compra);
        void EliminarCompra(Compra compra);
        ICollection<CompraConsultaViewCommand> ConsultarCompras(CompraConsultaFiltroCommand filtro);
        Compra RecuperarPorId(Guid id);
        /// <summary>
        /// Returns whether a purchase with this access key already exists, so callers can check
        /// before InserirCompra.
        /// </summary>
        bool ObterSeCompraExistePorChaveAcesso(string chaveAcesso);
        ICollection<Compra> RecuperarPorEmpresaEPeriodo(byte empresaId, DateTime dataInicial, DateTime dataFinal);
        /// <summary>
        /// Sums one product's purchases for one company from the given date onward and returns a
        /// decimal.
        /// </summary>
        decimal SomarComprasItemAPartirDeUmaData(byte empresaId, Guid produtoId, DateTime dataInventario);
        /// <summary>
        /// UnificarProduto and UnificarPessoa take the id to keep first and the id to remove
        /// second.
        /// </summary>
        void UnificarProduto(Guid produtoIdCorreto, Guid produtoIdEliminar);
        List<ProdutoVisualizaViewCommand> RecuperarProdutosDaCompra(Guid compraId);
        /// <summary>
        /// Returns the last purchased item for the product and company up to the given date, as a
        /// counterpart to the sum above.
        /// </summary>
        CompraProduto UltimoCompraProdutoAteDataPorProdutoId(byte empresaId, Guid id, DateTime dataInventario);
        void UnificarPessoa(Guid corretoPessoaId, Guid eliminarPessoaId);
        decimal RecuperarPrecoUltimaCompra(Guid produtoId, byte empresaId);
        List<CompraItemVinculadoCommand> CompraItemVinculado(CompraItemVinculadoFiltroCommand compraItemVinculadoFiltroCommand);
    }
}
