/*
 * Handles insert, update and delete for Raca records, following the same steps as the patient type
 * handler. It builds the entity and validates it with RacaScope, notifying errors and stopping if
 * invalid; otherwise it writes through the repository and commits, with rollback on failure.
 * Delete is refused with a notification while any patient has this Raca.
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

namespace DRAMEREL.Domain.Clinica.Commands.RacaCommands;

public class RacaCommandHandler : CommandHandler,
    IHandler<InserirRacaCommand>,
    IHandler<AtualizarRacaCommand>,
    IHandler<EliminarRacaCommand>
{
    private IRacaRepository _RacaRepository;
    private IBus _bus;

    public RacaCommandHandler(IRacaRepository RacaRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        : base(uow, bus, notifications)
    {
        _RacaRepository = RacaRepository;
        _bus = bus;
    }

    public void Handle(InserirRacaCommand message)
    {
        var raca = new Raca(message.Id, message.NomeRaca);
        if (!RacaValido(raca)) return;

        _RacaRepository.Inserir(raca);

        if (!Commit())
        {
            Rollback();
        }
    }

    private bool RacaValido(Raca Raca)
    {
        new RacaScope().Validate(Raca);

        if (Raca.EhValido()) return true;

        NotificarValidacoesErro(Raca.ValidationResult);

        return false;
    }

    public void Handle(AtualizarRacaCommand message)
    {
        // As with insert, the entity is built from the command instead of loaded, so update
        // replaces the stored name with the command's.
        var Raca = new Raca(message.Id, message.NomeRaca);
        if (!RacaValido(Raca)) return;

        _RacaRepository.Atualizar(Raca);

        if (!Commit())
        {
            Rollback();
        }
    }

    public void Handle(EliminarRacaCommand message)
    {
        // The patient check comes before the load, so a Raca in use is never passed to Eliminar.
        if (TemPacienteComRacaId(message.Id))
            return;

        var Raca = _RacaRepository.RecuperarPorId(message.Id);

        _RacaRepository.Eliminar(Raca);

        if (!Commit())
        {
            Rollback();
        }
    }

    private bool TemPacienteComRacaId(Guid id)
    {
        if (!_RacaRepository.TemPacienteComRacaId(id))
            return false;

        // Only this notification reports the refusal, since the handler returns nothing.
        _bus.RaiseEvent(new DomainNotification("Erro", "Existem pacientes com essa Raça."));
        return true;
    }
}
