/*
 * Handles brand insert, update and delete commands, and raises a domain event on the bus after
 * each successful commit. Insert and update build a new ProdutoMarca and validate it first. Delete
 * loads the stored brand, calls its Eliminar method and saves it through Atualizar rather than
 * through a repository delete. A failed commit raises no event, and this handler makes no Rollback
 * call.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Events.ProdutoMarcaEvents;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;

public class ProdutoMarcaCommandHandler : CommandHandler,
        IHandler<InserirProdutoMarcaCommand>,
        IHandler<AtualizarProdutoMarcaCommand>,
        IHandler<EliminarProdutoMarcaCommand>
{
    private readonly IProdutoMarcaRepository _repository;
    private readonly IUnitOfWork _uow;
    /// <summary>
    /// The handler keeps its own bus reference so it can raise the success events.
    /// </summary>
    private readonly IBus _bus;
    public ProdutoMarcaCommandHandler(IProdutoMarcaRepository repository, IUnitOfWork uow, IBus bus,
        IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
    {
        _repository = repository;
        _uow = uow;
        _bus = bus;
    }
    public void Handle(InserirProdutoMarcaCommand message)
    {
        var marca = new ProdutoMarca(message.Id, message.NomeMarca);

        if (!ProdutoMarcaValido(marca))
            return;

        _repository.Inserir(marca);
        if (Commit())
        {
            // The event is raised only after Commit returns true, so no event is raised for a
            // brand that was not saved.
            _bus.RaiseEvent(new ProdutoMarcaInseridoEvent(marca.Id, marca.NomeMarca));
        }
    }
    public void Handle(AtualizarProdutoMarcaCommand message)
    {
        var marca = new ProdutoMarca(message.Id, message.NomeMarca);

        if (!ProdutoMarcaValido(marca))
            return;

        _repository.Atualizar(marca);
        if (Commit())
        {
            // The event carries the id and name of the entity that was just saved.
            _bus.RaiseEvent(new ProdutoMarcaAtualizadoEvent(marca.Id, marca.NomeMarca));
        }
    }
    public void Handle(EliminarProdutoMarcaCommand message)
    {
        var marca = _repository.RecuperarPorId(message.Id);
        // Eliminar changes the loaded entity, and the Atualizar call below then persists that
        // change.
        marca.Eliminar();

        _repository.Atualizar(marca);
        if (Commit())
        {
            _bus.RaiseEvent(new ProdutoMarcaEliminadoEvent(marca.Id, marca.NomeMarca));
        }
    }

    private bool ProdutoMarcaValido(ProdutoMarca Marca)
    {
        if (Marca.EhValido())
            return true;

        // Validation errors become notifications, and false stops the caller before any repository
        // call.
        NotificarValidacoesErro(Marca.ValidationResult);
        return false;
    }
}
