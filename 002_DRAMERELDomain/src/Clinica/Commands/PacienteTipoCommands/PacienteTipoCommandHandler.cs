/*
 * Handles insert, update and delete for patient types. Insert and update build a PacienteTipo and
 * validate it with PacienteTipoScope; if it is invalid they notify the errors and stop. Otherwise
 * they write through the repository and commit, rolling back when the commit fails. Delete is
 * refused while any patient uses the type.
 */
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Domain.Clinica.Scopes;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using System;

namespace DRAMEREL.Domain.Clinica.Commands.PacienteTipoCommands;

public class PacienteTipoCommandHandler : CommandHandler,
    IHandler<InserirPacienteTipoCommand>,
    IHandler<AtualizarPacienteTipoCommand>,
    IHandler<EliminarPacienteTipoCommand>
{
    private IPacienteTipoRepository _tipoRepository;
    private IBus _bus;

    public PacienteTipoCommandHandler(IPacienteTipoRepository tipoRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        : base(uow, bus, notifications)
    {
        _tipoRepository = tipoRepository;
        _bus = bus;
    }

    public void Handle(InserirPacienteTipoCommand message)
    {
        var tipo = new PacienteTipo(message.Id, message.NomeTipo);
        if (!TipoValido(tipo)) return;

        _tipoRepository.Inserir(tipo);

        if (!Commit())
        {
            Rollback();
        }
    }

    private bool TipoValido(PacienteTipo tipo)
    {
        new PacienteTipoScope().Validate(tipo);

        // EhValido refreshes ValidationResult, which is then handed to NotificarValidacoesErro.
        if (tipo.EhValido()) return true;

        NotificarValidacoesErro(tipo.ValidationResult);

        return false;
    }

    public void Handle(AtualizarPacienteTipoCommand message)
    {
        // Update builds a fresh object from the command's id and name rather than changing a
        // loaded one.
        var tipoPaciente = new PacienteTipo(message.Id, message.NomeTipo);
        if (!TipoValido(tipoPaciente)) return;

        _tipoRepository.Atualizar(tipoPaciente);

        if (!Commit())
        {
            Rollback();
        }
    }

    public void Handle(EliminarPacienteTipoCommand message)
    {
        // Returns before any load or delete when patients still reference this type. The
        // notification is the caller's only sign of the refusal.
        if (TemPacienteComTipoId(message.Id))
            return;

        var tipo = _tipoRepository.RecuperarPorId(message.Id);

        _tipoRepository.Eliminar(tipo);

        if (!Commit())
        {
            Rollback();
        }
    }

    private bool TemPacienteComTipoId(Guid id)
    {
        if (!_tipoRepository.TemPacienteComTipoId(id))
            return false;

        _bus.RaiseEvent(new DomainNotification("Erro", "Existem pacientes com esse tipo."));
        return true;
    }
}
