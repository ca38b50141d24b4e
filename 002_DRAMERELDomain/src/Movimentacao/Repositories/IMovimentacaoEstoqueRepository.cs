/*
 * Declares stock movement persistence. Movements are found by id or by lancamentoId and queried
 * through a filter. They are also summed per company and product from an inventory date onward
 * into a decimal.
 */
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Movimentacao.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Movimentacao.Repositories;

public interface IMovimentacaoEstoqueRepository
{
    void Inserir(MovimentacaoEstoque movimentacaoEstoque);
    MovimentacaoEstoque RecuperarPorLancamentoId(Guid lancamentoId);
    MovimentacaoEstoque RecuperarPorId(Guid id);
    void Eliminar(MovimentacaoEstoque movimentacaoEstoque);
    decimal SomarMovimentacoesItemAPartirDeUmaData(byte empresaId, Guid produtoId, DateTime dataInventario);
    List<MovimentacaoConsultaCommand> ConsultaPorFiltro(MovimentacaoConsultaFiltroCommand movimentacaoConsultFiltroCommand);
    /// <summary>
    /// Argument order matters: the first id is named as the correct product and the second as the
    /// one to eliminate.
    /// </summary>
    void UnificarProduto(Guid produtoIdCorreto, Guid produtoIdEliminar);
    List<ProdutoVisualizaViewCommand> RecuperarProdutosDaMovimentacaoId(Guid movimentacaoId);
}
