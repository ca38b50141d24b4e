/*
 * Runs service-order commands against the order and status repositories, ending each with the base
 * class's Commit and calling Rollback when it returns false. Insertion and removal open a
 * transaction and then send a sale command through the bus inside it. Adding an event creates an
 * OrdemServicoEvento stamped with a Lancamento and records it on the order. Changing the
 * ObjetoValor link deletes all stored links and inserts the new one, if any.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Interfaces;
using FluentValidation;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Global.Entities;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands
{
    public class OrdemServicoCommandHandler : CommandHandler,
                                              IHandler<InserirOrdemServicoCommand>,
                                              IHandler<InserirOrdemServicoEventoCommand>,
                                              IHandler<EliminarOrdemServicoCommand>,
                                              IHandler<AlterarOrdemServicoObjetoValorCommand>
    {
        private IOrdemServicoRepository _ordemServicoRepository;
        private IOrdemServicoStatusRepository _ordemServicoStatusRepository;
        private IBus _bus;

        public OrdemServicoCommandHandler(IOrdemServicoRepository ordemServicoRepository,
                                          IUnitOfWork uow,
                                          IBus bus,
                                          IDomainNotificationHandler<DomainNotification> notifications,
                                          IOrdemServicoStatusRepository ordemServicoStatusRepository)
            : base(uow, bus, notifications)
        {
            _ordemServicoRepository = ordemServicoRepository;
            _ordemServicoStatusRepository = ordemServicoStatusRepository;
            _bus = bus;
        }

        public void Handle(InserirOrdemServicoCommand message)
        {
            // New orders start as Pendente with the last argument null, and are linked to the sale
            // through message.Venda.Id.
            var ordemServico = new Entities.OrdemServico(message.Id, message.Venda.Id, ControleOrdemServico.Enums.EStatusOrdemServico.Pendente, null);

            BeginTransaction();

            // message.Venda is itself a command: it is marked with MarcarOS and then dispatched
            // through the bus.
            message.Venda.MarcarOS();
            _bus.SendCommand(message.Venda);

            // A link is attached only when an ObjetoValor was supplied with a non-empty Id;
            // otherwise ObjetosValores is not assigned here.
            if (message.ObjetoValor != null && message.ObjetoValor.ObjetoValorId != Guid.Empty)
            {
                ordemServico.ObjetosValores = new List<OrdemServicoObjetoValor>();

                ordemServico.ObjetosValores.Add(new OrdemServicoObjetoValor(Guid.NewGuid(), ordemServico.Id, message.ObjetoValor.ObjetoValorId, message.ObjetoValor.Observacao));
            }

            _ordemServicoRepository.Inserir(ordemServico);

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(InserirOrdemServicoEventoCommand message)
        {
            // Entry record stamped with the logged-in user, company and local time. Its Id goes
            // into the event, and the object is attached to the event.
            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

            // The order and the status are both used without null checks, so both Ids must exist.
            var ordemServico = _ordemServicoRepository.RecuperarPorId(message.OrdemServicoId);

            var ordemServicoStatus = _ordemServicoStatusRepository.ObterPorId(message.OrdemServicoStatusId);

            var ordemServicoEvento = new OrdemServicoEvento(Guid.NewGuid(), message.OrdemServicoId, ordemServicoStatus.Id, lancamento.Id, message.PrevisaoConclusao, message.Observacao);
            ordemServicoEvento.Lancamento = lancamento;

            // The order records the event's Id and the status's Status value, while the event
            // itself is saved separately through InserirOrcamentoEvento.
            ordemServico.AdicionarEvento(ordemServicoEvento.Id, ordemServicoStatus.Status);

            _ordemServicoRepository.InserirOrcamentoEvento(ordemServicoEvento);
            _ordemServicoRepository.Atualizar(ordemServico);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Removal goes through the sale: the order is removed and EliminarVendaCommand is sent for
        /// the order's VendaId, in one transaction.
        /// </summary>
        public void Handle(EliminarOrdemServicoCommand message)
        {
            var ordemServico = _ordemServicoRepository.RecuperarPorId(message.OrdemServicoId);
            // The order is loaded before the transaction opens, and the same instance still
            // supplies VendaId after Eliminar.
            BeginTransaction();
            _ordemServicoRepository.Eliminar(ordemServico);
            _bus.SendCommand(new Pedido.Commands.VendaCommands.EliminarVendaCommand(ordemServico.VendaId));

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(AlterarOrdemServicoObjetoValorCommand message)
        {
            var ordemServicoObjetosValores = _ordemServicoRepository.RecuperarOrdemServicoObjetoValorPorOrdemServicoId(message.OrdemServicoId);

            // message.ObjetoValor must be set here. With an empty Id and no stored links there is
            // nothing to change, so the method returns without Commit. An empty Id with one stored
            // link falls through and only deletes that link.
            if (message.ObjetoValor.ObjetoValorId == Guid.Empty && !ordemServicoObjetosValores.Any())
                return;

            // Every stored link is deleted first, so the new link replaces the old ones rather
            // than joining them.
            ordemServicoObjetosValores.ForEach(x =>
            {
                _ordemServicoRepository.EliminarOrdemServicoObjetoValor(x);
            });

            if (message.ObjetoValor.ObjetoValorId != Guid.Empty)
            {
                _ordemServicoRepository.InserirOrdemServicoObjetoValor(new OrdemServicoObjetoValor(Guid.NewGuid(), message.OrdemServicoId, message.ObjetoValor.ObjetoValorId, message.ObjetoValor.Observacao));
            }

            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
