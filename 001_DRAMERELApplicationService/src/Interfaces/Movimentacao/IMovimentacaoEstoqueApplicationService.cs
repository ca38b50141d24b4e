/*
 * Declares stock movement operations: inserting whole movements, updating single product stock,
 * reading current stock, filtering and deleting movements, and listing a movement's products.
 */
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Movimentacao;

public interface IMovimentacaoEstoqueApplicationService
{
    void Inserir(MovimentacaoEstoqueViewModel movimentacao);
    void AtualizarEstoque(MovimentacaoEstoqueProdutoViewModel produto);
    List<MovimentacaoEstoqueProdutoViewModel> EstoqueAtual();

    List<MovimentacaoConsultaViewModel> RetornarConsultaPorFiltro(MovimentacaoConsultaFiltroViewModel filtro);
    /// <summary>
    /// Movements are addressed by Guid here and in the product lookup below, so a filtered result
    /// must carry that id for either call.
    /// </summary>
    void Eliminar(Guid movimentacaoId);

    List<ProdutoVisualizaViewModel> RecuperarProdutosDaMovimentacaoPorId(Guid movimentacaoId);
}
