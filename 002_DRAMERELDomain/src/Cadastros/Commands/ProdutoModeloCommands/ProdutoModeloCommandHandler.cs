using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoModeloCommands;

/// <summary>
/// Handles product models; delete marks the record through Eliminar and saves it with an update,
/// not a physical removal.
/// </summary>
public class ProdutoModeloCommandHandler : CommandHandler,
        IHandler<InserirProdutoModeloCommand>,
        IHandler<AtualizarProdutoModeloCommand>,
        IHandler<EliminarProdutoModeloCommand>
{
    private readonly IProdutoModeloRepository _ProdutoModeloRepository;
    public ProdutoModeloCommandHandler(IProdutoModeloRepository ProdutoModeloRepository, IUnitOfWork uow, IBus bus,
        IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
    {
        _ProdutoModeloRepository = ProdutoModeloRepository;
    }
    public void Handle(InserirProdutoModeloCommand message)
    {
        var categoria = new ProdutoModelo(message.Id, message.NomeCategoria);

        if (!CategoriaValida(categoria))
            return;

        _ProdutoModeloRepository.Inserir(categoria);
        if (!Commit())
        {
            Rollback();
        }
    }

    /// <summary>
    /// Publishes the entity's validation errors and returns false so the caller skips saving.
    /// </summary>
    private bool CategoriaValida(ProdutoModelo categoria)
    {
        if (categoria.EhValido())
            return true;

        NotificarValidacoesErro(categoria.ValidationResult);
        return false;
    }

    public void Handle(AtualizarProdutoModeloCommand message)
    {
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
        // No null check here: an unknown id reaches Eliminar on a null reference and throws.
        var categoria = _ProdutoModeloRepository.RecuperarPorId(message.Id);
        categoria.Eliminar();
        _ProdutoModeloRepository.Atualizar(categoria);
        if (!Commit())
        {
            Rollback();
        }
    }
}
