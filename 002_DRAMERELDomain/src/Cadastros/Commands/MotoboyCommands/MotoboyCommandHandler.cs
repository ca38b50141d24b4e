/*
 * Handles inserting, updating and removing motoboy records. Insert and update build the entity
 * straight from the command's id, name, CPF, phone and note, and check it through ValidaMotoboy. A
 * valid entity is staged and committed, and a failed commit is rolled back. Removal looks the
 * record up by id, calls Eliminar and saves it with Atualizar.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.MotoboyCommands
{
    public class MotoboyCommandHandler : CommandHandler,
         IHandler<InserirMotoboyCommand>,
         IHandler<AtualizarMotoboyCommand>,
         IHandler<EliminarMotoboyCommand>
    {
        private IMotoboyRepository _motoboyRepository;
        /// <summary>
        /// Kept so this handler can raise the not-found notification directly on the bus.
        /// </summary>
        private IBus _bus;

        public MotoboyCommandHandler(IMotoboyRepository repository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _motoboyRepository = repository;
            _bus = bus;
        }

        public void Handle(InserirMotoboyCommand message)
        {
            var motoboy = new Motoboy(message.Id, message.Nome, message.Cpf, message.Telefone, message.Observacao);
            if (!ValidaMotoboy(motoboy)) return;

            _motoboyRepository.Inserir(motoboy);
            if (!Commit()) Rollback();

        }
        /// <summary>
        /// Returns true for a valid entity. Otherwise its ValidationResult is notified through the
        /// base handler and false is returned.
        /// </summary>
        private bool ValidaMotoboy(Motoboy motoboy)
        {
            if (motoboy.EhValido())
                return true;

            NotificarValidacoesErro(motoboy.ValidationResult);
            return false;
        }
        public void Handle(AtualizarMotoboyCommand message)
        {
            var motoboy = new Motoboy(message.Id, message.Nome, message.Cpf, message.Telefone, message.Observacao);
            if (!ValidaMotoboy(motoboy)) return;

            _motoboyRepository.Atualizar(motoboy);
            if (!Commit()) Rollback();
        }

        public void Handle(EliminarMotoboyCommand message)
        {
            // An unknown id leaves nothing to remove, so it is notified and the command stops here.
            var motoboy = _motoboyRepository.RecuperarPorId(message.Id);
            if (motoboy == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Motoboy não localizado."));
                return;
            }
            motoboy.Eliminar();

            // Eliminar changes the loaded entity, and Atualizar then persists that change before
            // the commit.
            _motoboyRepository.Atualizar(motoboy);
            if (!Commit()) Rollback();
        }

    }
}
