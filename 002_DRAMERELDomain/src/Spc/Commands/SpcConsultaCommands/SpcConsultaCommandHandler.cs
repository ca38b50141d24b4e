/*
 * Handles the two SPC query commands. Inserting creates a new SpcConsulta timestamped with the
 * current time. Updating loads the existing record by document and replaces its response and
 * timestamp. Each path writes through the repository, then commits through the base CommandHandler
 * and rolls back when Commit returns false.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Spc.Entities;
using DRAMEREL.Domain.Spc.Repositories;
using System;

namespace DRAMEREL.Domain.Spc.Commands.SpcConsultaCommands
{
    public class SpcConsultaCommandHandler : CommandHandler
        , IHandler<InserirSpcConsultaCommand>
        , IHandler<AtualizarSpcConsultaCommand>
    {
        private ISpcConsultaRepository _spcConsultaRepository;

        public SpcConsultaCommandHandler(ISpcConsultaRepository spcConsultaRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _spcConsultaRepository = spcConsultaRepository;
        }

        public void Handle(InserirSpcConsultaCommand message)
        {
            var spcConsulta = new SpcConsulta(message.Documento, DateTime.Now, message.RetornoConsulta);
            _spcConsultaRepository.Inserir(spcConsulta);
            // Commit and Rollback come from CommandHandler. A false result from Commit triggers
            // the rollback.
            if (!Commit())
                Rollback();
        }

        public void Handle(AtualizarSpcConsultaCommand message)
        {
            // A record for this document must already exist, because the result is dereferenced on
            // the next line.
            var spcConsulta = _spcConsultaRepository.RecuperarPorDocumento(message.Documento);
            spcConsulta.Atualizar(message.RetornoConsulta);
            _spcConsultaRepository.Atualizar(spcConsulta);
            if (!Commit())
                Rollback();
        }
    }
}
