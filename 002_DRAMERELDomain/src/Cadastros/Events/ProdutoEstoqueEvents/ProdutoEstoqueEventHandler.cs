/*
 * Implements IHandler once for each of four stock event types: insertion, update, removal and the
 * stock-adjustment event. Each has its own Handle overload, and each overload returns without
 * reading its message or changing any state.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEstoqueEvents;

public class ProdutoEstoqueEventHandler : IHandler<ProdutoEstoqueInseridoEvent>,
    IHandler<ProdutoEstoqueAtualizadoEvent>,
    IHandler<ProdutoEstoqueEliminadoEvent>,
    IHandler<ProdutoEstoqueAjusteEstoqueEvent>
{
    /// <summary>
    ///     Lidar com evento de ProdutoEstoqueInseridoEvent.
    /// </summary>
    /// <param name="message">Evento de Mensagem</param>
    public void Handle(ProdutoEstoqueInseridoEvent message)
    {

    }

    public void Handle(ProdutoEstoqueAtualizadoEvent message)
    {
    }

    public void Handle(ProdutoEstoqueEliminadoEvent message)
    {
    }

    public void Handle(ProdutoEstoqueAjusteEstoqueEvent message)
    {
    }
}
