/*
 * Applies NCM insert, update and delete commands. Insert and update build a ProdutoNcm from the
 * eight fiscal values, validate it, and report any failure as notifications before a repository
 * call is made. Delete looks the record up by its NCM string; if none is found it sends a
 * notification and stops, otherwise it removes the record through the repository. Each path that
 * reaches Commit rolls back when the commit fails, and no event is raised on success.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoNcmCommand;
public class ProdutoNcmCommandHandler : CommandHandler,
        IHandler<InserirProdutoNcmCommand>,
        IHandler<AtualizarProdutoNcmCommand>,
        IHandler<EliminarProdutoNcmCommand>
{
    private IProdutoNcmRepository _produtoNcmRepository;
    private IBus _bus;
    public ProdutoNcmCommandHandler(IProdutoNcmRepository produtoNcmRepository, IUnitOfWork uow, IBus bus,
        IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
    {
        _produtoNcmRepository = produtoNcmRepository;
        _bus = bus;
    }

    public void Handle(InserirProdutoNcmCommand message)
    {
        // The argument order matches the entity constructor. AliquotaIcms and ReducaoIcms are both
        // decimals, so swapping them would still compile.
        var ncm = new ProdutoNcm(message.Ncm, message.Cest, message.Tributo, message.AliquotaIcms, message.ReducaoIcms, message.PisCofinsCstVenda,
        message.PisCofinsNaturezaReceita, message.PisCofinsCstCompra);

        if (!ProdutoNcmValido(ncm))
            return;

        // Reached only when validation passed, so nothing invalid is staged for the commit.
        _produtoNcmRepository.Inserir(ncm);

        if (!Commit())
        {
            Rollback();
        }
    }

    public void Handle(AtualizarProdutoNcmCommand message)
    {
        var ncm = new ProdutoNcm(message.Ncm, message.Cest, message.Tributo, message.AliquotaIcms, message.ReducaoIcms, message.PisCofinsCstVenda,
        message.PisCofinsNaturezaReceita, message.PisCofinsCstCompra);

        if (!ProdutoNcmValido(ncm))
            return;

        _produtoNcmRepository.Atualizar(ncm);

        if (!Commit())
        {
            Rollback();
        }

    }

    public void Handle(EliminarProdutoNcmCommand message)
    {
        var ncm = _produtoNcmRepository.RecuperarPorId(message.Ncm);

        // This check means Eliminar is called only with a record that was found. The notification
        // is raised directly on the bus.
        if (ncm is null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "Cadastro de NCM não encontrado."));
            return;
        }

        _produtoNcmRepository.Eliminar(ncm);

        if (!Commit())
        {
            Rollback();
        }
    }

    private bool ProdutoNcmValido(ProdutoNcm ncm)
    {
        if (ncm.EhValido())
            return true;

        NotificarValidacoesErro(ncm.ValidationResult);
        return false;
    }
}
