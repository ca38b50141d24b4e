/*
 * Declares acquirer CRUD, searches returning domain commands, and lookups that map network and
 * card brand names to ids.
 */
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Valores.Commands.AdquirenteCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Valores;

public interface IAdquirenteApplicationService
{
    AdquirenteViewModel RecuperarPorID(Guid id);
    void Inserir(AdquirenteViewModel adquirente);
    void Atualizar(AdquirenteViewModel adquirente);
    /// <summary>
    /// Remover is overloaded: this one takes the whole view model, and the other takes only its
    /// Guid.
    /// </summary>
    void Remover(AdquirenteViewModel adquirente);
    /// <summary>
    /// Name lookups return different key types: a Guid for the network and a byte for the card
    /// brand.
    /// </summary>
    Guid RecuperarTefMeioIdPorNomeRede(string nomeRede);
    byte RecuperarBandeiraIdPorNomeBandeira(string nomeBandeira);
    IEnumerable<AdquirenteBuscarCommand> ProcurarPorTexto(string texto);
    AdquirenteBuscarCommand ProcurarPorId(Guid id);
    void Remover(Guid id);
    /// <summary>
    /// Qualified with ViewModels.Valores so that it binds to this namespace's
    /// CartaoBandeiraViewModel rather than to another type of the same name.
    /// </summary>
    IEnumerable<ViewModels.Valores.CartaoBandeiraViewModel> RecuperarTodasBandeiras();
    IEnumerable<AdquirenteMeioViewModel> RecuperarTodosPOS();
}
