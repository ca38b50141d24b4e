/*
 * Turns acquirer commands into persisted Adquirente records with their payment means, plans and
 * card brands. Each save is validated first, and a domain event is raised only after a successful
 * commit. Insert builds the whole aggregate in memory, including a default TEF means, and hands it
 * to the repository in one call. Update instead writes each plan, means, brand and brand plan
 * through its own repository, choosing insert or update by an existence check, and eliminates
 * stored plans missing from the command, before the parent is validated and updated. Delete
 * removes by id and commits.
 */
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Events.AdquirenteEvents;
using DRAMEREL.Domain.Valores.Repositories;
using System;
using System.Linq;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands
{
    public class AdquirenteCommandHandler : CommandHandler,
        IHandler<InserirAdquirenteCommand>,
        IHandler<AtualizarAdquirenteCommand>,
        IHandler<EliminarAdquirenteCommand>
    {
        private IAdquirenteRepository _repository;
        private IAdquirenteBandeiraRepository _bandeiraRepository;
        private IAdquirentePlanoRepository _planoRepository;
        private IAdquirenteMeioRepository _meioRepository;
        private IBus _bus;

        public AdquirenteCommandHandler(IAdquirenteRepository repository,
                                        IAdquirenteMeioRepository meioRepository,
                                        IAdquirenteBandeiraRepository bandeiraRepository,
                                        IAdquirentePlanoRepository planoRepository,
                                        IUnitOfWork uow,
                                        IBus bus,
                                        IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _repository = repository;
            _meioRepository = meioRepository;
            _bandeiraRepository = bandeiraRepository;
            _planoRepository = planoRepository;
            _bus = bus;
        }

        public void Handle(InserirAdquirenteCommand message)
        {
            // The company id comes from LoginCache.Empresa and not from the command, so the
            // acquirer belongs to the logged-in company.
            Adquirente adquirente = new Adquirente(message.Id, message.FornecedorId, LoginCache.Empresa.Id, message.Identificacao, message.NomeRede,
                                                   message.PrazoRecebimentoDebito, message.PrazoRecebimentoCredito, message.DetalharBandeiraFechamentoCaixa);

            //Inserindo TEF por padrão
            adquirente.MeiosPagamento.Add(new AdquirenteMeio(Guid.NewGuid(), message.Id, Enums.ETipoIntegracaoAdquirente.Tef, "TEF", "TEF", false, true));

            // Plans, POS means and brands are attached after the TEF means; every means taken from
            // the command is given the Pos integration type, whatever its own TipoIntegracao says.
            message.Planos.ForEach(x =>
            {
                adquirente.Planos.Add(new AdquirentePlano(x.Id, adquirente.Id, x.TipoCartao, x.Parcelas, x.Comissao));
            });

            foreach (AdquirenteMeioCommand item in message.Meios)
            {
                adquirente.MeiosPagamento.Add(new AdquirenteMeio(item.Id, message.Id, Enums.ETipoIntegracaoAdquirente.Pos, item.Descricao, item.NumeroSerie, item.MeioPadrao, item.Ativo));
            }

            foreach (AdquirenteBandeiraCommand item in message.Bandeiras)
            {
                // Each brand plan is linked through the brand's id (item.Id) before the brand is
                // added to the acquirer.
                var bandeiraAdquirente = new AdquirenteBandeira(item.Id, message.Id, item.CartaoBandeiraId);
                foreach (AdquirenteBandeiraPlanoCommand itemPlano in item.Planos)
                {
                    bandeiraAdquirente.Planos.Add(new AdquirenteBandeiraPlano(itemPlano.Id, item.Id, itemPlano.TipoCartao, itemPlano.Parcelas, itemPlano.Comissao));
                }
                adquirente.Bandeiras.Add(bandeiraAdquirente);
            }

            // On failure the validation errors go out as notifications and nothing is inserted or
            // committed.
            if (!AdquirenteValido(adquirente)) return;

            _repository.Inserir(adquirente);

            if (Commit())
            {
                _bus.RaiseEvent(new AdquirenteInseridoEvent());
            }
        }

        public void Handle(AtualizarAdquirenteCommand message)
        {
            // No child items are added to this instance; it serves only for validation and the
            // parent update at the end.
            Adquirente adquirente = new Adquirente(message.Id, message.FornecedorId, LoginCache.Empresa.Id, message.Identificacao, message.NomeRede,
                                                   message.PrazoRecebimentoDebito, message.PrazoRecebimentoCredito, message.DetalharBandeiraFechamentoCaixa);

            // Stored plans are read before the loop so the removal pass below can compare them
            // with the command's plan ids.
            var _planos = _repository.ObterPlanosPorAdquirenteId(message.Id).ToList();

            foreach (var item in message.Planos)
            {
                // Insert or update is chosen per plan by looking up its id: a command plan whose
                // id is not stored is inserted, and one that exists is overwritten.
                if (_repository.ObterPlanoPorId(item.Id) == null)
                {
                    _repository.InserirPlano(new AdquirentePlano(item.Id, message.Id, item.TipoCartao, item.Parcelas, item.Comissao));
                }
                else
                {
                    _repository.AtualizarPlano(new AdquirentePlano(item.Id, message.Id, item.TipoCartao, item.Parcelas, item.Comissao));
                }
            }

            // Any stored plan whose id is absent from the command is eliminated, so Planos acts as
            // the complete set. Example: stored A, B, C and command A, D leave A updated, D
            // inserted, and B and C eliminated.
            foreach (var item in _planos.Where(x => !message.Planos.Select(p => p.Id).Contains(x.Id)).ToList())
            {
                _repository.EliminarAdquirentePlano(item);
            }

            // Only means listed in the command are touched, each upserted with the Pos type.
            foreach (AdquirenteMeioCommand item in message.Meios)
            {
                if (_meioRepository.VerificarExistenciaPorId(item.Id))
                {
                    _meioRepository.Atualizar(new AdquirenteMeio(item.Id, message.Id, Enums.ETipoIntegracaoAdquirente.Pos, item.Descricao, item.NumeroSerie, item.MeioPadrao, item.Ativo));
                }
                else
                {
                    _meioRepository.Inserir(new AdquirenteMeio(item.Id, message.Id, Enums.ETipoIntegracaoAdquirente.Pos, item.Descricao, item.NumeroSerie, item.MeioPadrao, item.Ativo));
                }
            }

            foreach (AdquirenteBandeiraCommand item in message.Bandeiras)
            {
                var bandeiraAdquirente = new AdquirenteBandeira(item.Id, message.Id, item.CartaoBandeiraId);
                // A new brand is inserted with its plans attached; an existing brand is updated,
                // and each of its plans is then upserted on its own through the plan repository.
                if (!_bandeiraRepository.VerificarExistenciaPorId(item.Id))
                {
                    foreach (AdquirenteBandeiraPlanoCommand itemPlano in item.Planos)
                    {
                        bandeiraAdquirente.Planos.Add(new AdquirenteBandeiraPlano(itemPlano.Id, item.Id, itemPlano.TipoCartao, itemPlano.Parcelas, itemPlano.Comissao));
                    }
                    _bandeiraRepository.Inserir(bandeiraAdquirente);
                }
                else
                {
                    _bandeiraRepository.Atualizar(bandeiraAdquirente);
                    foreach (AdquirenteBandeiraPlanoCommand itemPlano in item.Planos)
                    {
                        var planoBandeira = new AdquirenteBandeiraPlano(itemPlano.Id, item.Id, itemPlano.TipoCartao, itemPlano.Parcelas, itemPlano.Comissao);
                        if (_planoRepository.VerificarExistenciaPorId(itemPlano.Id))
                        {
                            _planoRepository.Atualizar(planoBandeira);
                        }
                        else
                        {
                            _planoRepository.Inserir(planoBandeira);
                        }
                    }
                }
            }

            // Validation comes after the child writes above have been issued; returning here skips
            // Commit in this handler, and no event is raised.
            if (!AdquirenteValido(adquirente)) return;

            _repository.Atualizar(adquirente);

            if (Commit())
            {
                _bus.RaiseEvent(new AdquirenteAtualizadoEvent());
            }
        }

        public void Handle(EliminarAdquirenteCommand message)
        {
            // Deletion goes by id alone, and no validation runs before Commit.
            _repository.Eliminar(message.Id);

            if (Commit())
            {
                _bus.RaiseEvent(new AdquirenteEliminadoEvent());
            }
        }

        /// <summary>
        /// Returns true for a valid aggregate; otherwise it forwards the ValidationResult errors
        /// through NotificarValidacoesErro and returns false so the caller stops.
        /// </summary>
        private bool AdquirenteValido(Adquirente adquirente)
        {
            if (adquirente.EhValido()) return true;

            NotificarValidacoesErro(adquirente.ValidationResult);
            return false;
        }
    }
}
