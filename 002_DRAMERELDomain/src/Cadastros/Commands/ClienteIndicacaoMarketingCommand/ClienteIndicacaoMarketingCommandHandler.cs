/*
 * Handles the insert, update and removal commands for ClienteIndicacaoMarketing. Insert and update
 * build a new entity from the message and validate it. If validation fails, they stop after
 * raising validation notifications. Otherwise they pass the entity to the repository and call
 * Commit from the base CommandHandler, then call Rollback when Commit returns false. Update and
 * removal first look the record up by Id, and raise an error notification on the bus when it is
 * missing.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteIndicacaoMarketingCommand
{
    public class ClienteIndicacaoMarketingCommandHandler : CommandHandler,
        IHandler<InserirClienteIndicacaoMarketingCommand>,
        IHandler<AtualizarClienteIndicacaoMarketingCommand>,
        IHandler<EliminarClienteIndicacaoMarketingCommand>
    {
        private readonly IClienteIndicacaoMarketingRepository _repository;
        /// <summary>
        /// The handler keeps its own reference to the bus, which was also passed to the base
        /// constructor, so it can raise not-found notifications directly.
        /// </summary>
        private readonly IBus _bus;

        public ClienteIndicacaoMarketingCommandHandler(IUnitOfWork uow, 
            IBus bus, 
            IDomainNotificationHandler<DomainNotification> notifications, 
            IClienteIndicacaoMarketingRepository repository) 
                : base(uow, bus, notifications)
        {
            _repository = repository;
            _bus = bus;
        }

        public void Handle(InserirClienteIndicacaoMarketingCommand message)
        {
            var indicacao = new ClienteIndicacaoMarketing(message.Id, message.Indicacao);

            if (!ValidaIndicacao(indicacao))
            {
                return;
            }

            _repository.Inserir(indicacao);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Returns true when the entity passes EhValido. Otherwise it sends the entity's
        /// ValidationResult to NotificarValidacoesErro and returns false, so the calling handler
        /// only has to return.
        /// </summary>
        private bool ValidaIndicacao(ClienteIndicacaoMarketing indicacao)
        {
            if (indicacao.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(indicacao.ValidationResult);
            return false;
        }

        public void Handle(AtualizarClienteIndicacaoMarketingCommand message)
        {
            if (_repository.RecuperarPorId(message.Id) == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Indicação de marketing não localizada."));
                return;
            }

            // The record found by RecuperarPorId only serves as an existence check. What gets
            // saved is a new entity built from the message.
            var indicacao = new ClienteIndicacaoMarketing(message.Id, message.Indicacao);

            if (!ValidaIndicacao(indicacao))
            {
                return;
            }

            _repository.Atualizar(indicacao);

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(EliminarClienteIndicacaoMarketingCommand message)
        {
            var indicacao = _repository.RecuperarPorId(message.Id);
            if (indicacao == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Indicação de marketing não localizada."));
                return;
            }

            // Removal marks the loaded entity through its Eliminar method and saves it with
            // Atualizar, rather than deleting it through the repository.
            indicacao.Eliminar();
            _repository.Atualizar(indicacao);

            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
