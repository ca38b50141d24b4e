/*
 * Declares MarketPlace account maintenance keyed by Guid, plus sale queries and changes.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.ControleMarketplace;

public interface IMarketPlaceApplicationService
{
    void Inserir(MarketPlaceViewModel marketPlace);

    void Atualizar(MarketPlaceViewModel marketPlace);

    void Eliminar(Guid id);

    List<MarketPlaceViewModel> Procurar(string conta);

    MarketPlaceViewModel RecuperarPorId(Guid id);

    /// <summary>
    /// Sales are addressed by a string idVenda, unlike marketplace records, which use a Guid.
    /// </summary>
    VendaMarketplaceViewModel ObterVendaPorId(string idVenda);
    /// <summary>
    /// Consulta returns VendaMarketPlaceConsultaViewModel rows, the type AlterarVenda takes back.
    /// </summary>
    List<VendaMarketPlaceConsultaViewModel> Consulta(VendasMarketPlaceFiltroViewModel filtro);
    void AlterarVenda(VendaMarketPlaceConsultaViewModel venda);
}
