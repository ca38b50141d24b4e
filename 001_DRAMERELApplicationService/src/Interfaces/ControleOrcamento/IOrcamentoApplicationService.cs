/*
 * Declares the Orcamento contract, which uses VendaViewModel for Inserir and Atualizar and returns
 * it from ObterPorId, so orcamentos share the sale view model here.
 */
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.ControleOrcamento;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.ControleOrcamento
{
    public interface IOrcamentoApplicationService
    {

        void Inserir(VendaViewModel orcamento);

        void Atualizar(VendaViewModel venda);

        void Eliminar(Guid orcamentoId);

        /// <summary>
        /// Returns a VendaImpressaoViewModel for one orcamento Guid.
        /// </summary>
        VendaImpressaoViewModel ImpressaoOrcamento(Guid orcamentoId);

        VendaViewModel ObterPorId(Guid orcamentoId);

        List<OrcamentoConsultaViewModel> Consulta(OrcamentoFiltroViewModel filtro);
        List<ProdutoVisualizaViewModel> RecuperarProdutosDoOrcamento(Guid orcamentoId);

    }
}
