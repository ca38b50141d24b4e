using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands;
using DRAMEREL.Domain.ControleOrcamento.Entities;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleOrcamento.Repositories;

/// <summary>
/// Storage for quotes and their items.
/// </summary>
public interface IOrcamentoRepository
{
    void Inserir(Orcamento orcamento);
    void Atualizar(Orcamento orcamento);
    void EliminarPorId(Guid id);
    Orcamento RecuperarPorId(Guid id);
    void InserirItem(OrcamentoItem item);
    void EliminarItem(OrcamentoItem item);
    List<OrcamentoItem> RecuperarOrcamentotItensPorOrcamentoId(Guid orcamentoId);
    List<OrcamentoConsultaCommand> Consulta(OrcamentoFiltroCommand filtro);
    List<ProdutoVisualizaViewCommand> RecuperarProdutosPorOrcamentoId(Guid orcamentoId);
    /// <summary>
    /// The quote's products as fiscal lines, for issuing a document from the quote.
    /// </summary>
    List<FiscalProdutoViewCommand> FiscalProdutosPorOrcamentoId(Guid orcamentoId);
}
