/*
 * Turns insert, update and delete commands for extra product information into repository calls
 * inside the unit of work inherited from CommandHandler. Insert and update rebuild a
 * ProdutoInformacaoExtra from the command, stop with a validation notification when it is invalid,
 * and otherwise persist and commit. Delete loads the record by id and removes it. In every path a
 * failed Commit is followed by Rollback, and no event is raised when it succeeds.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoExtraCommand;

using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

public class ProdutoInformacaoExtraCommandHandler : CommandHandler,
        IHandler<InserirProdutoInformacaoExtraCommand>,
        IHandler<AtualizarProdutoInformacaoExtraCommand>,
        IHandler<EliminarProdutoInformacaoExtraCommand>
{
    private IProdutoInformacaoExtraRepository _repository;

    public ProdutoInformacaoExtraCommandHandler(IProdutoInformacaoExtraRepository repository, IUnitOfWork uow, IBus bus,
        IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
    {
        _repository = repository;
    }
    public void Handle(InserirProdutoInformacaoExtraCommand message)
    {
        var infoExtra = new ProdutoInformacaoExtra(message.Id, message.CodigoExtra, message.Descricao, message.Observacao, message.Linha1,
            message.Linha2, message.Linha3, message.Linha4, message.Linha5);

        // An invalid entity returns before the repository is touched, so nothing is staged for the
        // commit.
        if (!ValidarInfoExtra(infoExtra))
            return;

        _repository.Inserir(infoExtra);

        // When Commit returns false, Rollback discards the staged insert.
        if (!Commit())
        {
            Rollback();
        }
    }

    public void Handle(AtualizarProdutoInformacaoExtraCommand message)
    {
        var infoExtra = new ProdutoInformacaoExtra(message.Id, message.CodigoExtra, message.Descricao, message.Observacao, message.Linha1,
            message.Linha2, message.Linha3, message.Linha4, message.Linha5);

        if (!ValidarInfoExtra(infoExtra))
            return;

        _repository.Atualizar(infoExtra);

        if (!Commit())
        {
            Rollback();
        }
    }

    private bool ValidarInfoExtra(ProdutoInformacaoExtra infoExtra)
    {
        if (infoExtra.EhValido())
            return true;

        // Errors are sent as notifications rather than thrown, so Handle simply returns without
        // saving anything.
        NotificarValidacoesErro(infoExtra.ValidationResult);
        return false;
    }

    public void Handle(EliminarProdutoInformacaoExtraCommand message)
    {
        var infoExtra = _repository.RecuperarPorId(message.Id);

        _repository.Eliminar(infoExtra);

        if (!Commit())
        {
            Rollback();
        }
    }
}
