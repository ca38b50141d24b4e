/*
 * Handles insert, delete and update commands for Atendimento records through the repository, then
 * commits the unit of work and rolls back if the commit fails. Insert creates a new Lancamento
 * stamped with the user, company and current local time, and attaches the command's files. Update
 * changes the client, patient and record text and reconciles the attachments by id.
 */
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Include.Core.Extensions;

namespace DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;

public class AtendimentoCommandHandler : CommandHandler,
        IHandler<InserirAtendimentoCommand>,
        IHandler<EliminarAtendimentoCommand>,
        IHandler<AtualizarAtendimentoCommand>
{
    private readonly IAtendimentoRepository _atendimentoRepository;

    public AtendimentoCommandHandler(
        IAtendimentoRepository atendimentoRepository,
        IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        : base(uow, bus, notifications)
    {
        _atendimentoRepository = atendimentoRepository;
    }

    public void Handle(InserirAtendimentoCommand message)
    {
        // A fresh Lancamento id is generated here. The Atendimento stores that id and also
        // receives the object itself, so the entry travels with it to the repository.
        var lancamento = new Lancamento(Guid.NewGuid(), message.UsuarioId, message.EmpresaId, DateTime.Now);
        // The last argument is true when the command carries at least one attachment.
        var atendimento = new Atendimento(message.Id, message.ClienteId, message.PacienteId, lancamento.Id, message.Prontuario, message.Anexos.Any());
        atendimento.Lancamento = lancamento;
        atendimento.Anexos = new List<AtendimentoAnexo>();

        message.Anexos.ForEach(x => atendimento.Anexos.Add(new AtendimentoAnexo(x.Id, atendimento.Id, x.Buffer, x.NomeArquivo)));

        _atendimentoRepository.Inserir(atendimento);

        if (!Commit())
            Rollback();
    }

    public void Handle(EliminarAtendimentoCommand message)
    {
        var atendimento = _atendimentoRepository.RecuperarPorId(message.Id);

        _atendimentoRepository.Eliminar(atendimento);

        if (!Commit())
            Rollback();
    }

    public void Handle(AtualizarAtendimentoCommand message)
    {
        var atendimento = _atendimentoRepository.RecuperarPorId(message.Id);
        var idsAnexos = message.Anexos.Select(x => x.Id).ToList();

        atendimento.AtualizarClienteId(message.ClienteId);
        atendimento.AtualizarPacienteId(message.PacienteId);
        atendimento.AtualizarProntuario(message.Prontuario);

        // Every stored attachment whose id is absent from the command is deleted. For example,
        // stored {A,B} with command {B,C} deletes A. ToList copies the filtered set before the
        // deletes run.
        atendimento.Anexos.Where(x => !idsAnexos.Contains(x.Id)).ToList().ForEach(x => _atendimentoRepository.EliminarAnexo(x));

        foreach (var anexoCommand in message.Anexos)
        {
            // Continuing the example, B is found and overwritten with the new bytes and name. C is
            // not found, so it is inserted as a new attachment.
            var anexo = atendimento.Anexos.FirstOrDefault(x => x.Id == anexoCommand.Id);

            if (anexo != null)
            {
                anexo.Atualizar(anexoCommand.Buffer, anexoCommand.NomeArquivo);
                _atendimentoRepository.AtualizarAnexo(anexo);
            }
            else
                _atendimentoRepository.InserirAnexo(new AtendimentoAnexo(anexoCommand.Id, atendimento.Id, 
                    anexoCommand.Buffer, anexoCommand.NomeArquivo));
        }

        _atendimentoRepository.Atualizar(atendimento);

        if (!Commit())
            Rollback();
    }
}
