/*
 * Handles create, update and delete commands for marketplace accounts. Each follows the same
 * pattern: act on the repository, then call Commit, and call Rollback when Commit returns false.
 * Create and update build a complete MarketPlace from the command instead of loading the stored
 * one, so the entity holds only what the command carries, DataUltimaVenda included. Delete first
 * loads the record by id.
 */
using FluentValidation.Results;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.ControleMarketPlace.Entities;
using DRAMEREL.Domain.ControleMarketPlace.Enums;
using DRAMEREL.Domain.ControleMarketPlace.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceCommands
{
    public class MarketPlaceCommandHandler : CommandHandler,
        IHandler<InserirMarketPlaceCommand>,
        IHandler<AtualizarMarketPlaceCommand>,
        IHandler<EliminarMarketPlaceCommand>
    {
        /// <summary>
        /// Set once in the constructor, while the unit of work, bus and notifications go to the
        /// CommandHandler base.
        /// </summary>
        private IMarketPlaceRepository _marketPlaceRepository;

        /// <summary>
        /// ctor.
        /// </summary>
        /// <param name="uow"></param>
        /// <param name="bus"></param>
        /// <param name="notifications"></param>
        public MarketPlaceCommandHandler(IMarketPlaceRepository marketPlaceRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
         : base(uow, bus, notifications)
        {
            _marketPlaceRepository = marketPlaceRepository;
        }


        public void Handle(EliminarMarketPlaceCommand message)
        {
            // The record is fetched first because Eliminar takes an entity, not an id.
            var marketPlace = _marketPlaceRepository.RecuperarPorId(message.Id);
            _marketPlaceRepository.Eliminar(marketPlace);
            // Commit returns a bool. On false the handler calls Rollback and returns without
            // reporting anything itself.
            if (!Commit())
            {
                Rollback();
            }            
        }

        public void Handle(AtualizarMarketPlaceCommand message)
        {
            // Arguments follow the MarketPlace constructor order, which differs from the
            // command's: DataUltimaVenda comes right after Comissao, and MediaDiasRecebivel comes
            // last.
            var marketPlace = new MarketPlace(message.Id, message.PessoaId, message.MarketPlace, message.NomeConta, message.IdAplicativo, message.Token, message.TaxaUnitaria,
                message.DesconsiderarTaxaQuandoInformadoFrete,
                message.Comissao, message.DataUltimaVenda,
                message.FreteContaGrupoId, message.ComissaoContaGrupoId,
                message.MediaDiasRecebivel);
            // Atualizar receives a newly built entity carrying the command's Id, not one loaded
            // from the repository.
            _marketPlaceRepository.Atualizar(marketPlace);            
            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(InserirMarketPlaceCommand message)
        {
            // Uses the same mapping as the update handler, so keep the two in step when the
            // MarketPlace constructor changes.
            var marketPlace = new MarketPlace(message.Id, message.PessoaId, message.MarketPlace, message.NomeConta, message.IdAplicativo, message.Token, message.TaxaUnitaria,
                message.DesconsiderarTaxaQuandoInformadoFrete,
                message.Comissao, message.DataUltimaVenda,
                message.FreteContaGrupoId, message.ComissaoContaGrupoId,
                message.MediaDiasRecebivel);
            
            _marketPlaceRepository.Inserir(marketPlace);
            
            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
