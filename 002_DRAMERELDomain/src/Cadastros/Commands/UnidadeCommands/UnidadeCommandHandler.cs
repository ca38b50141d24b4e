/*
 * Handles insert, update and delete of units, raising a domain event on the bus only after Commit
 * succeeds. A failed commit publishes nothing and calls no Rollback. Insert first rejects a
 * duplicate Id and then validates the entity, while update validates without the duplicate check.
 * Delete marks the loaded unit through Eliminar and saves it with Atualizar.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Events.UnidadeEvents;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands
{
    public class UnidadeCommandHandler : CommandHandler, IHandler<InserirUnidadeCommand>, IHandler<AtualizarUnidadeCommand>, IHandler<EliminarUnidadeCommand>
    {
        private IUnidadeRepository _repository;
        private IBus _bus;

        public UnidadeCommandHandler(
            IUnidadeRepository repository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _repository = repository;
            _bus = bus;
        }

        public void Handle(InserirUnidadeCommand message)
        {
            // The duplicate check runs before validation, so a taken Id is reported even when
            // other fields are also invalid. Its notification is keyed to the Id field.
            if (_repository.RecuperarPorId(message.Id) != null)
            {
                _bus.RaiseEvent(new DomainNotification("Id", "Já existe uma unidade com essa sigla."));
                return;
            }

            var unidade = new Unidade(message.Id, message.Descricao, message.FracaoUnitaria);
            if (!UnidadeValida(unidade))
            {
                return;
            }

            _repository.Inserir(unidade);
            if (Commit())
            {
                // The event carries the Id and Descricao of the entity that was just saved.
                _bus.RaiseEvent(new UnidadeInseridoEvent(unidade.Id, unidade.Descricao));
            }
        }

        public void Handle(AtualizarUnidadeCommand message)
        {
            // Update skips the existence check, so the repository receives an entity built purely
            // from the message.
            var unidade = new Unidade(message.Id, message.Descricao, message.FracaoUnitaria);
            if (!UnidadeValida(unidade))
            {
                return;
            }

            _repository.Atualizar(unidade);
            if (Commit())
            { 
                _bus.RaiseEvent(new UnidadeAtualizadoEvent(unidade.Id, unidade.Descricao)); 
            }
        }

        public void Handle(EliminarUnidadeCommand message)
        {
            var unidade = _repository.RecuperarPorId(message.Id);
            // Deletion is a state change: the loaded unit is marked by Eliminar and written back
            // with Atualizar, and the event carries only the message Id.
            unidade.Eliminar();
            _repository.Atualizar(unidade);

            if (Commit())
            {
                _bus.RaiseEvent(new UnidadeEliminadoEvent(message.Id));
            }
        }

        /// <summary>
        /// Forwards the entity's ValidationResult as notifications and returns false, so callers
        /// stop before touching the repository.
        /// </summary>
        private bool UnidadeValida(Unidade unidade)
        {
            if (unidade.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(unidade.ValidationResult);
            return false;
        }
    }
}
