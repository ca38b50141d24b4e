/*
 * Handles inserting and removing confidential supplier records. Each change is staged in the
 * repository and then committed through the unit of work kept by the base handler, with a rollback
 * when the commit fails. Removal first looks the record up by id; when none is found, it raises an
 * error notification on the bus and stops before any write.
 */
using System;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorConfidencialCommand
{
    public class FornecedorConfidencialCommandHandler : CommandHandler,
         IHandler<InserirFornecedorConfidencialCommand>,
        IHandler<EliminarFornecedorConfidencialCommand>
    {
        private IFornecedorConfidencialRepository _fornecedorConfidencialRepository;
        /// <summary>
        /// Kept so this handler can raise the not-found notification directly on the bus.
        /// </summary>
        private IBus _bus;

        public FornecedorConfidencialCommandHandler(IUnitOfWork uow, IBus bus, IFornecedorConfidencialRepository fornecedorConfidencialRepository, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _fornecedorConfidencialRepository = fornecedorConfidencialRepository;
            _bus = bus;
        }

        public void Handle(InserirFornecedorConfidencialCommand message)
        {
            // The record gets a freshly generated Guid, so the command's own Id is not used here;
            // only FornecedorId and EmpresaId come from the message.
            var fornecedor = new FornecedorConfidencial(Guid.NewGuid(), message.FornecedorId, message.EmpresaId);

            _fornecedorConfidencialRepository.Inserir(fornecedor);

            if (!Commit()) Rollback();
        }

        public void Handle(EliminarFornecedorConfidencialCommand message)
        {
            var fornecedor = _fornecedorConfidencialRepository.RecuperarPorId(message.Id);

            if (fornecedor is null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível eliminar o fornecedor confidencial pois o código informado é inválido!"));
                return;
            }

            _fornecedorConfidencialRepository.Eliminar(fornecedor);

            if (!Commit()) Rollback();
        }

    }
}
