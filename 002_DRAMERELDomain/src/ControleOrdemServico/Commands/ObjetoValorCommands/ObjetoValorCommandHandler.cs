/*
 * Applies ObjetoValor commands through IObjetoValorRepository and ends each with the base class's
 * Commit, calling Rollback when it returns false. Insertion and update each build a new
 * ObjetoValor from the message's Id, parent ObjetoId, identification and note. Removal is a soft
 * delete: it loads the stored record, calls Desativar and saves it with Atualizar.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using FluentValidation;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.ControleOrdemServico.Entities;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoValorCommands
{
    public class ObjetoValorCommandHandler : CommandHandler,
                                          IHandler<InserirObjetoValorCommand>,
                                          IHandler<AtualizarObjetoValorCommand>,
                                          IHandler<EliminarObjetoValorCommand>
    {
        private IObjetoValorRepository _objetoValorRepository;
        private IBus _bus;

        public ObjetoValorCommandHandler(IObjetoValorRepository objetoValorRepository,
                                   IUnitOfWork uow,
                                   IBus bus,
                                   IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _objetoValorRepository = objetoValorRepository;
            _bus = bus;
        }

        public void Handle(InserirObjetoValorCommand message)
        {
            var objetoValor = new ObjetoValor(message.Id, message.ObjetoId, message.Identificacao, message.Observacao, true);

            _objetoValorRepository.Inserir(objetoValor);

            // Commit reports failure as false, and Rollback follows. Nothing is returned either
            // way.
            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(AtualizarObjetoValorCommand message)
        {
            // Update passes a newly built instance rather than one loaded from the repository, so
            // the stored record is matched only through message.Id.
            var objetoValor = new ObjetoValor(message.Id, message.ObjetoId, message.Identificacao, message.Observacao, true);

            _objetoValorRepository.Atualizar(objetoValor);

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(EliminarObjetoValorCommand message)
        {
            // The result is used without a null check, so message.Id must name a stored
            // ObjetoValor.
            var objetoValor = _objetoValorRepository.RecuperarPorId(message.Id);

            objetoValor.Desativar();

            _objetoValorRepository.Atualizar(objetoValor);

            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
