/*
 * Handles the insert, update and removal commands for ContaContabil. Insert and update build an
 * entity from the nine message values and stop after notifying validation errors when EhValido
 * fails. Otherwise they call the repository and then Commit, with Rollback when Commit returns
 * false. Removal looks the account up by Id and passes the result to the repository's Eliminar, so
 * deletion goes through the repository and not through a method on the entity.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand
{
    public class ContaContabilCommandHandler : CommandHandler,
        IHandler<InserirContaContabilCommand>,
        IHandler<AtualizarContaContabilCommand>,
        IHandler<EliminarContaContabilCommand>
    {
        private readonly IContaContabilRepository _contaContabilRepository;
        private readonly IBus _bus;

        public ContaContabilCommandHandler(IContaContabilRepository contaContabilRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _contaContabilRepository = contaContabilRepository;
            _bus = bus;
        }

        public void Handle(InserirContaContabilCommand message)
        {
            // The argument order follows the command's constructor. Several strings sit side by
            // side, so a swap still compiles but stores the wrong value.
            var conta = new ContaContabil(message.Id, message.DataAlteracao, message.NumeroConta, message.NomeConta, message.Natureza, message.Tipo, message.Nivel, message.ContaReferenciaRFB, message.Cnpj);

            if (!ContaContabilValida(conta))
            {
                return;
            }

            _contaContabilRepository.Inserir(conta);
            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Returns true for a valid entity. Otherwise it hands the entity's ValidationResult to
        /// NotificarValidacoesErro, so the calling handler returns without touching the repository.
        /// </summary>
        private bool ContaContabilValida(ContaContabil conta)
        {
            if (conta.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(conta.ValidationResult);
            return false;
        }

        public void Handle(AtualizarContaContabilCommand message)
        {
            var conta = new ContaContabil(message.Id, message.DataAlteracao, message.NumeroConta, message.NomeConta, message.Natureza, message.Tipo, message.Nivel, message.ContaReferenciaRFB, message.Cnpj);

            if (!ContaContabilValida(conta))
            {
                return;
            }

            _contaContabilRepository.Atualizar(conta);
            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(EliminarContaContabilCommand message)
        {
            var conta = _contaContabilRepository.RecuperarPorId(message.Id);
            _contaContabilRepository.Eliminar(conta);
            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
