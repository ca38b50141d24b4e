/*
 * Declares the Compra contract, built around CompraViewModel. LeituraXml returns one from an
 * XmlDocument, CalcularCusto takes one and returns one, and InserirCompra takes one and returns
 * nothing.
 */
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra;
using System;
using System.Collections.Generic;
using System.Xml;

namespace DRAMEREL.ApplicationService.Interfaces.ControleCompra
{
    public interface ICompraApplicationService
    {
        void InserirCompra(CompraViewModel compra);
        void EliminarPorId(Guid id);
        CompraViewModel LeituraXml(XmlDocument xmlCompra);
        /// <summary>
        /// Adding and removing a product-supplier link both take the same
        /// VincularProdutoFornecedorViewModel, so one object describes the link for either call.
        /// </summary>
        void AdicionarVinculoProdutoFornecedor(VincularProdutoFornecedorViewModel vincularProdutoFornecedor);
        void RemoverVinculoProdutoFornecedor(VincularProdutoFornecedorViewModel vincularProdutoFornecedor);

        List<CompraConsultaViewModel> Consultar(CompraConsultaFiltroViewModel filtro);
        /// <summary>
        /// Returns ProdutoVisualizaViewModel, the same row type that IOrcamentoApplicationService
        /// and IFiscalApplicationService return for their own product lists.
        /// </summary>
        List<ProdutoVisualizaViewModel> RecuperarProdutosDaCompra(Guid compraId);
        CompraViewModel CalcularCusto(CompraViewModel compra);
        List<AnaliseCompraItemViewModel> AnaliseCompra(AnaliseCompraFiltroViewModel filtro);
        List<CompraProdutoPrecoVendaConferenciaViewModel> ObterProdutosPrecoVendaConferencia(Guid compraId);
        List<CompraItemVinculadoViewModel> CompraItemVinculado(CompraItemVinculadoFiltroViewModel filtro);
    }
}
