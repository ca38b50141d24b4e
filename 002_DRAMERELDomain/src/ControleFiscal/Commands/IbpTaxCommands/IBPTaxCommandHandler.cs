/*
 * Replaces the IBPTax table of one Uf from an InserirIbpTaxCommand. The handler builds a new
 * IBPTax with a fresh Guid and attaches one IBPTaxNcm per item of message.Ncms, each pointing back
 * through the parent's Id. Then, inside a transaction, it deletes the stored table for that Uf and
 * inserts the new one.
 */
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleFiscal.Commands.IbpTaxCommands
{
    public class IbpTaxCommandHandler : CommandHandler, IHandler<InserirIbpTaxCommand>
    {
        private IIbpTaxRepository _ibpTaxRepostitory;
        private IBus _bus;

        public IbpTaxCommandHandler(IIbpTaxRepository ibpTaxRepository, IUnitOfWork uow, IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _ibpTaxRepostitory = ibpTaxRepository;
            _bus = bus;
        }

        public void Handle(InserirIbpTaxCommand message)
        {
            var ibpTax = new IBPTax(Guid.NewGuid(), message.Uf, message.Fonte, message.Versao, message.Chave, message.DataVencimento);

            ibpTax.IBPTaxNcms = new List<IBPTaxNcm>();

            // message.Ncms must be assigned before handling, because foreach over a null list
            // throws; an empty list yields a table with no NCM rows.
            foreach (IbpTaxNcmCommand item in message.Ncms)
            {
                ibpTax.IBPTaxNcms.Add(new IBPTaxNcm(Guid.NewGuid(), ibpTax.Id, item.Ncm, item.AliquotaFederalNacional,
                    item.AliquotaFederalImportado, item.AliquotaEstadual, item.AliquotaMunicipal));
            }

            // The delete by Uf runs before the insert. Any exception from BeginTransaction, either
            // repository step or Commit triggers Rollback and is then rethrown, so the caller
            // still sees it.
            try
            {
                this.BeginTransaction();
                _ibpTaxRepostitory.EliminarIBPTax(message.Uf);
                _ibpTaxRepostitory.InserirIBPTax(ibpTax);

                // Commit is attempted once both steps succeed, and a failed commit is rolled back.
                if (!Commit())
                {
                    Rollback();
                }
            }
            catch
            {
                Rollback();
                throw;
            }
        }
    }
}
