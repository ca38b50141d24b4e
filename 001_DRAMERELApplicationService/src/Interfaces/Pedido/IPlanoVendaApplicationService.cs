/*
 * Declares create, update, delete and lookups for sale plans, keyed by Guid, with searches by
 * description and by EEspecieValor.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.ApplicationService.Interfaces.Pedido;

public interface IPlanoVendaApplicationService
{
    void Inserir(PlanoVendaViewModel plano);
    void Atualizar(PlanoVendaViewModel plano);
    void Eliminar(Guid id);

    PlanoVendaViewModel RecuperarPorId(Guid id);

    /// <summary>
    /// Returns a list for an id search, unlike RecuperarPorId, which returns one plan.
    /// </summary>
    List<PlanoVendaViewModel> ProcurarPorId(Guid id);
    List<PlanoVendaViewModel> ProcurarPorDescricao(string descricao);
    List<PlanoVendaViewModel> ProcurarPorEspecieValor(EEspecieValor especieValor);
}
