/*
 * Applies insert, update and delete commands for product models through the repository and the
 * unit of work inherited from CommandHandler. Insert and update build a new ProdutoModelo from the
 * command; validation errors are sent as notifications and the handler stops, otherwise the entity
 * is persisted and committed. Delete marks the loaded model through its Eliminar method and saves
 * it with Atualizar. A failed commit leads to Rollback, and a successful one raises no event.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoModeloCommands;

public class ProdutoModeloCommandHandler : CommandHandler,
        IHandler<InserirProdutoModeloCommand>,
        IHandler<AtualizarProdutoModeloCommand>,
        IHandler<EliminarProdutoModeloCommand>
{
    private readonly IProdutoModeloRepository _ProdutoModeloRepository;
    /// <summary>
    /// Kept for raising the not-found notification in the delete path.
    /// </summary>
    private readonly IBus _bus;
    public ProdutoModeloCommandHandler(IProdutoModeloRepository ProdutoModeloRepository, IUnitOfWork uow, IBus bus,
        IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
    {
        _ProdutoModeloRepository = ProdutoModeloRepository;
        _bus = bus;
    }
    public void Handle(InserirProdutoModeloCommand message)
    {
        var categoria = new ProdutoModelo(message.Id, message.NomeCategoria);

        if (!CategoriaValida(categoria))
            return;

        _ProdutoModeloRepository.Inserir(categoria);
        // Rollback runs only when Commit reports failure, and it discards the staged change.
        if (!Commit())
        {
            Rollback();
        }
    }

    private bool CategoriaValida(ProdutoModelo categoria)
    {
        if (categoria.EhValido())
            return true;

        NotificarValidacoesErro(categoria.ValidationResult);
        return false;
    }

    public void Handle(AtualizarProdutoModeloCommand message)
    {
        // Builds a whole new entity from the command, so the stored name is replaced by whatever
        // the command carries.
        var categoria = new ProdutoModelo(message.Id, message.NomeCategoria);

        if (!CategoriaValida(categoria))
            return;

        _ProdutoModeloRepository.Atualizar(categoria);
        if (!Commit())
        {
            Rollback();
        }
    }
    public void Handle(EliminarProdutoModeloCommand message)
    {
        // An unknown id has no record to mark, so it is notified and nothing is saved.
        var categoria = _ProdutoModeloRepository.RecuperarPorId(message.Id);
        if (categoria == null)
        {
            // The notification is raised directly on the bus, not through NotificarValidacoesErro,
            // because there is no validation result to report.
            _bus.RaiseEvent(new DomainNotification("Erro", "Modelo de produto não localizado."));
            return;
        }
        categoria.Eliminar();
        _ProdutoModeloRepository.Atualizar(categoria);
        if (!Commit())
        {
            Rollback();
        }
    }
}
