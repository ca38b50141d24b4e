/*
 * Handles insert, update and delete for patients. Insert and update build a Paciente from the
 * command and validate it with PacienteScope; if it is invalid they notify the errors and stop.
 * Otherwise they call the repository and commit, rolling back on a failed commit. Delete is
 * refused with an error notification while any Atendimento refers to the patient.
 */
using System;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Domain.Clinica.Scopes;

namespace DRAMEREL.Domain.Clinica.Commands.PacienteCommands;

public class PacienteCommandHandler : CommandHandler,
    IHandler<InserirPacienteCommand>,
    IHandler<AtualizarPacienteCommand>,
    IHandler<EliminarPacienteCommand>
{
    private readonly IPacienteRepository _pacienteRepository;
    private readonly IBus _bus;

    public PacienteCommandHandler(
        IPacienteRepository pacienteRepository,
        IUnitOfWork uow, IBus bus,
        IDomainNotificationHandler<DomainNotification> notifications)
        : base(uow, bus, notifications)
    {
        _pacienteRepository = pacienteRepository;
        _bus = bus;
    }

    public void Handle(InserirPacienteCommand message)
    {
        var paciente = new Paciente(message.Id, message.Nome, message.DataNascimento,
            message.PacienteTipoId, message.RacaId, message.Observacao);
        if (!PacienteValido(paciente)) return;

        _pacienteRepository.Inserir(paciente);

        if (!Commit())
            Rollback();
    }

    private bool PacienteValido(Paciente paciente)
    {
        new PacienteScope().Validate(paciente);

        // EhValido stores its result in ValidationResult, and that result is what gets passed to
        // NotificarValidacoesErro when validation fails.
        if (paciente.EhValido()) return true;

        NotificarValidacoesErro(paciente.ValidationResult);

        return false;
    }

    public void Handle(AtualizarPacienteCommand message)
    {
        // Update builds a new Paciente from the command's id rather than loading the stored one,
        // so every field is replaced with the command's values.
        var paciente = new Paciente(message.Id, message.Nome, message.DataNascimento,
            message.PacienteTipoId, message.RacaId, message.Observacao);

        if (!PacienteValido(paciente)) return;

        _pacienteRepository.Atualizar(paciente);

        if (!Commit())
            Rollback();
    }

    public void Handle(EliminarPacienteCommand message)
    {
        // The check runs before the patient is loaded, so nothing is touched while atendimentos
        // exist.
        if (TemAtendimentoComPacienteId(message.Id))
            return;

        var paciente = _pacienteRepository.RecuperarPorId(message.Id);

        _pacienteRepository.Eliminar(paciente);

        if (!Commit())
            Rollback();
    }

    private bool TemAtendimentoComPacienteId(Guid pacienteId)
    {
        if (!_pacienteRepository.TemAtendimentoComPacienteId(pacienteId))
            return false;

        // The error is raised on the bus rather than through validation, so the caller sees the
        // message and no commit happens.
        _bus.RaiseEvent(new DomainNotification("Erro", "Existem atendimentos para esse paciente."));

        return true;
    }
}
