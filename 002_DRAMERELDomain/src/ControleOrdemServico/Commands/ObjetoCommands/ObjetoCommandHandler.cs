/*
 * Applies Objeto commands through IObjetoRepository and ends each with the base class's Commit,
 * calling Rollback when it returns false. Insertion and update each build a new Objeto from the
 * message. Removal is a soft delete: it loads the stored Objeto, calls Desativar and saves it with
 * Atualizar instead of deleting it.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using FluentValidation;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.ControleOrdemServico.Entities;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoCommands
{
    public class ObjetoCommandHandler : CommandHandler,
                                          IHandler<InserirObjetoCommand>,
                                          IHandler<AtualizarObjetoCommand>,
                                          IHandler<EliminarObjetoCommand>
    {
        private IObjetoRepository _objetoRepository;
        private IBus _bus;

        public ObjetoCommandHandler(IObjetoRepository objetoRepository,
                                   IUnitOfWork uow,
                                   IBus bus,
                                   IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _objetoRepository = objetoRepository;
            _bus = bus;
        }

        public void Handle(InserirObjetoCommand message)
        {
            var objeto = new Objeto(message.Id, message.NomeObjeto, true);

            _objetoRepository.Inserir(objeto);

            // Commit reports failure as false, and Rollback follows. The handler returns nothing
            // either way.
            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(AtualizarObjetoCommand message)
        {
            // Update passes a newly built instance rather than one loaded from the repository, so
            // the stored Objeto is matched only through message.Id.
            var objeto = new Objeto(message.Id, message.NomeObjeto, true);

            _objetoRepository.Atualizar(objeto);

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(EliminarObjetoCommand message)
        {
            // The result is used without a null check, so message.Id must name a stored Objeto.
            var objeto = _objetoRepository.RecuperarPorId(message.Id);

            objeto.Desativar();

            _objetoRepository.Atualizar(objeto);

            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
