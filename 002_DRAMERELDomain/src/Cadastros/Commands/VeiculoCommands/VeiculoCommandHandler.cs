/*
 * Handles insert, update and delete of vehicles and commits through the base unit of work, calling
 * Rollback when Commit returns false. No entity validation runs before insert or update. Delete is
 * a hard removal through Eliminar, preceded by a notification and early return when the id is not
 * found.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.VeiculoCommands
{
    public class VeiculoCommandHandler : CommandHandler, IHandler<InserirVeiculoCommand>, IHandler<AtualizarVeiculoCommand>, IHandler<EliminarVeiculoCommand>
    {
        private IVeiculoReposotiry _veiculoReposotiry;
        private IBus _bus;

        public VeiculoCommandHandler(
            IVeiculoReposotiry veiculoReposotiry,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _veiculoReposotiry = veiculoReposotiry;
            _bus = bus;
        }

        public void Handle(InserirVeiculoCommand message)
        {
            // The vehicle is built only from the Id, Placa and Modelo in the message.
            var veiculo = new Veiculo(message.Id,message.Placa,message.Modelo);
            _veiculoReposotiry.Inserir(veiculo);
            if (!Commit())
            {
                this.Rollback();
            }
        }

        public void Handle(AtualizarVeiculoCommand message)
        {
            var veiculo = new Veiculo(message.Id, message.Placa, message.Modelo);
            // Update also builds the vehicle from the message without loading it, so the stored
            // vehicle is overwritten with the values given here.
            _veiculoReposotiry.Atulizar(veiculo);
            if (!Commit())
            {
                this.Rollback();
            }
        }
        public void Handle(EliminarVeiculoCommand message)
        {
            var veiculo = _veiculoReposotiry.RecuperarPorId(message.Id);
            if (veiculo == null)
            {
                // A missing vehicle produces a notification keyed to Veiculo, and the method
                // returns without committing.
                _bus.RaiseEvent(new DomainNotification("Veiculo", "Veiculo não encontrado para exclusão"));
                return;
            }
            _veiculoReposotiry.Eliminar(veiculo);
            if (!Commit())
            {
                this.Rollback();
            }
        }
    }
}
