using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Pedido.Repositories;
using System.Linq;

namespace DRAMEREL.Domain.Pedido.Commands.PlanoVendaCommands
{
    /// <summary>
    /// Writes payment plans with their instalments. The plan has no scope of its own, so what the
    /// database refuses comes back as the commit's notification.
    /// </summary>
    public class PlanoVendaCommandHandler : CommandHandler,
        IHandler<InserirPlanoVendaCommand>,
        IHandler<AtualizarPlanoVendaCommand>,
        IHandler<EliminarPlanoVendaCommand>
    {
        private IPlanoVendaRepository _planoVendaRepository;

        public PlanoVendaCommandHandler(IPlanoVendaRepository planoVendaRepository,
                                        IUnitOfWork uow,
                                        IBus bus,
                                        IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _planoVendaRepository = planoVendaRepository;
        }

        public void Handle(InserirPlanoVendaCommand message)
        {
            var planoVenda = new PlanoVenda(message.Id, message.Descricao, message.EspecieValor, message.ValorMinimo);

            _planoVendaRepository.Inserir(planoVenda);

            message.Parcelas.ForEach(x =>
            {
                _planoVendaRepository.InserirParcela(new PlanoVendaParcela(x.Id, planoVenda.Id, x.Dias));
            });

            if (!Commit())
                Rollback();
        }

        public void Handle(AtualizarPlanoVendaCommand message)
        {
            // The stored instalments are read before anything changes. Those whose id comes again are
            // updated, new ids are inserted and stored ones missing from the message are deleted, so
            // the message carries the full list.
            var parcelasOriginais = _planoVendaRepository.RecuperarPorId(message.Id)?.Parcelas.ToList() ?? new();
            var parcelas = message.Parcelas;
            var planoVenda = new PlanoVenda(message.Id, message.Descricao, message.EspecieValor, message.ValorMinimo);

            _planoVendaRepository.Atualizar(planoVenda);

            // New instances are written, so that the plan read above, which each stored instalment
            // points to, never meets the one being updated.
            parcelas.Where(x => parcelasOriginais.Any(p => p.Id == x.Id)).ToList().ForEach(x =>
            {
                _planoVendaRepository.AtualizarParcela(new PlanoVendaParcela(x.Id, planoVenda.Id, x.Dias));
            });
            parcelas.Where(x => !parcelasOriginais.Any(p => p.Id == x.Id)).ToList().ForEach(x =>
            {
                _planoVendaRepository.InserirParcela(new PlanoVendaParcela(x.Id, planoVenda.Id, x.Dias));
            });
            parcelasOriginais.Where(x => !parcelas.Any(p => p.Id == x.Id)).ToList().ForEach(x =>
            {
                _planoVendaRepository.EliminarParcela(new PlanoVendaParcela(x.Id, planoVenda.Id, x.Dias));
            });

            if (!Commit())
                Rollback();
        }

        public void Handle(EliminarPlanoVendaCommand message)
        {
            // The plan comes with its instalments, which go first.
            var planoVenda = _planoVendaRepository.RecuperarPorId(message.Id);

            planoVenda.Parcelas.ToList().ForEach(x => _planoVendaRepository.EliminarParcela(x));

            _planoVendaRepository.Eliminar(planoVenda);

            if (!Commit())
                Rollback();
        }
    }
}
