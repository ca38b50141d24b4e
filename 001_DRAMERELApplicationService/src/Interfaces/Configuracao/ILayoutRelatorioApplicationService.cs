/*
 * Declares report layout maintenance keyed by Guid, with lookups by description text or by the
 * ETipoLayoutRelatorio enum. It also declares three parameterless methods that return lists of
 * EtiquetaProdutoViewModel, VendaItemFichaViewModel and RelatorioClienteViewModel.
 */
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes;
using DRAMEREL.Domain.Configuracao.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Configuracao;

public interface ILayoutRelatorioApplicationService
{
    void Inserir(LayoutRelatorioViewModel layout);

    void Atualizar(LayoutRelatorioViewModel layout);

    void Eliminar(Guid id);

    LayoutRelatorioViewModel RecuperarPorId(Guid id);
    List<LayoutRelatorioViewModel> RecuperarPorDescricao(string descricao);
    List<LayoutRelatorioViewModel> RecuperarPorTipoLayoutRelatorio(ETipoLayoutRelatorio tipo);

    /// <summary>
    /// These three take no filter, so callers cannot narrow the rows they return.
    /// </summary>
    List<EtiquetaProdutoViewModel> DadosBaseEtiquetaProduto();
    List<VendaItemFichaViewModel> DadosBaseFichaProduto();
    List<RelatorioClienteViewModel> DadosBaseEtiquetaCliente();
}
