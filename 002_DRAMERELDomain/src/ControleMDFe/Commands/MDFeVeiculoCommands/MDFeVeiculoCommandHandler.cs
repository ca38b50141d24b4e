/*
 * Handles vehicle commands for the MDFe area. It receives the vehicle repository, plus the unit of
 * work, bus and notification handler that the CommandHandler base takes. The class is partial and
 * is declared as handling the insert, update and delete commands. Its insert Handle maps the
 * command onto a new MDFeVeiculo entity.
 */
using FluentValidation.Results;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.ControleMDFe.Entities;
using DRAMEREL.Domain.ControleMDFe.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.ControleMDFe.Commands.MDFeVeiculoCommands
{
    public partial class MDFeVeiculoCommandHandler : CommandHandler,
        IHandler<InserirMDFeVeiculoCommand>,
        IHandler<AtualizarMDFeViculoCommand>,
        IHandler<EliminarMDFeVeiculoCommand>
    {
        private IMDFeVeiculoRepository _mdfeVeiculoRepository;
        /// <summary>
        /// ctor.
        /// </summary>
        /// <param name="uow"></param>
        /// <param name="bus"></param>
        /// <param name="notifications"></param>
        public MDFeVeiculoCommandHandler(IMDFeVeiculoRepository mdfeVeiculoRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            // Keeps the repository in a field, while the other three dependencies go to the base
            // constructor.
            _mdfeVeiculoRepository = mdfeVeiculoRepository;
        }

        public void Handle(InserirMDFeVeiculoCommand message)
        {
            // Copies the command fields in the order the MDFeVeiculo constructor expects.
            // ProprietarioCpfCnpj is the only field whose type changes, from a string into a new
            // CPFCNPJ value object.
            var mDFeVeiculo = new MDFeVeiculo(message.Id, message.Placa, message.UF, message.Renavam, message.Tara, message.CapacidadeKg, message.CapacidadeM3,
                new CPFCNPJ(message.ProprietarioCpfCnpj), message.ProprietarioRNTRC, message.ProprietarioNome, message.ProprietarioIE, message.ProprietarioUF,
                 message.TipoProprietarioPossuidor, message.TipoRodado, message.TipoCarroceria);
        }
    }
}
