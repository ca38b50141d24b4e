/*
 * Handles the insert, update and delete commands for FiscalNatureza through the repository and the
 * unit of work given to the base CommandHandler. Insert and update follow the same path. Each
 * builds a new FiscalNatureza from the command's properties and checks it with ValidaNatureza,
 * stopping on failure. Otherwise it calls Inserir or Atualizar, then Commit, and calls Rollback
 * when Commit reports failure. Delete skips validation and works on the entity loaded by Id.
 */
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands
{
    public class FiscalNaturezaCommandHandler : CommandHandler, IHandler<InserirFiscalNaturezaCommand>,
        IHandler<AtualizarFiscalNaturezaCommand>, IHandler<EliminarFiscalNaturezaCommand>
    {
        private IFiscalNaturezaRepository _repository;
        private IBus _bus;

        public FiscalNaturezaCommandHandler(IFiscalNaturezaRepository repository, IUnitOfWork uow, IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _repository = repository;
            _bus = bus;
        }

        /// <summary>
        /// The new entity keeps message.Id as its identity; unlike the IBPTax handler, this handler
        /// generates no Guid.
        /// </summary>
        public void Handle(InserirFiscalNaturezaCommand message)
        {
            // Arguments are positional: MovimentacaoGrupoId is passed before ObservacaoPadrao and
            // the two CfopDiferimento values come last, so a reordering of either signature must
            // be mirrored here.
            var natureza = new FiscalNatureza(message.Id, message.Natureza, message.ContaContabilId, message.Cop,
                message.Operacao, message.Finalidade, message.Tributo, message.CstPisCofins, message.CfopTribPFDE,
                message.CfopTribPFFE, message.CfopTribPJFEComInsc, message.CfopStDE, message.CfopStFE, message.CfopIsentoDE,
                message.CfopIsentoFE, message.CfopNaoTributadoDE, message.CfopNaoTributadoFE, message.CfopServicoDE,
                message.CfopServicoFE, message.CfopEcfDE, message.CfopEcfFE, message.CfopCombustivelDE,
                message.CfopCombustivelDEFaturamentoDiferenteEntrega, message.CfopCombustivelFE,
                message.CfopCombustivelFEFaturamentoDiferenteEntrega, message.PrecoCusto, message.CalculaIcms,
                message.CalculaIpi, message.CalculaSt, message.CalculaPisCofins, message.RelacionaNotaEcf,
                message.MovimentacaoGrupoId, message.ObservacaoPadrao, message.CfopDiferimentoDE, message.CfopDiferimentoFE);

            // Validation runs before any repository call, so an invalid entity leaves the
            // repository and the unit of work untouched. The method returns nothing, so errors
            // surface only through what NotificarValidacoesErro raises.
            if (!ValidaNatureza(natureza))
                return;

            _repository.Inserir(natureza);
            if (!Commit())
                Rollback();
        }

        public void Handle(AtualizarFiscalNaturezaCommand message)
        {
            // Update builds a fresh entity from the command and never reads the stored record, so
            // the entity passed to Atualizar carries only the command's values, nulls included.
            var natureza = new FiscalNatureza(message.Id, message.Natureza, message.ContaContabilId, message.Cop,
                message.Operacao, message.Finalidade, message.Tributo, message.CstPisCofins, message.CfopTribPFDE,
                message.CfopTribPFFE, message.CfopTribPJFEComInsc, message.CfopStDE, message.CfopStFE, message.CfopIsentoDE,
                message.CfopIsentoFE, message.CfopNaoTributadoDE, message.CfopNaoTributadoFE, message.CfopServicoDE,
                message.CfopServicoFE, message.CfopEcfDE, message.CfopEcfFE, message.CfopCombustivelDE,
                message.CfopCombustivelDEFaturamentoDiferenteEntrega, message.CfopCombustivelFE,
                message.CfopCombustivelFEFaturamentoDiferenteEntrega, message.PrecoCusto, message.CalculaIcms,
                message.CalculaIpi, message.CalculaSt, message.CalculaPisCofins, message.RelacionaNotaEcf,
                message.MovimentacaoGrupoId, message.ObservacaoPadrao, message.CfopDiferimentoDE, message.CfopDiferimentoFE);

            if (!ValidaNatureza(natureza))
                return;

            _repository.Atualizar(natureza);
            if (!Commit())
                Rollback();
        }

        public void Handle(EliminarFiscalNaturezaCommand message)
        {
            // Delete does no validation: whatever RecuperarPorId returns for message.Id is passed
            // straight to Eliminar.
            var natureza = _repository.RecuperarPorId(message.Id);

            _repository.Eliminar(natureza);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Returns true for a valid entity. Otherwise it forwards the entity's ValidationResult to
        /// NotificarValidacoesErro and returns false, which makes both callers exit before touching
        /// the repository.
        /// </summary>
        private bool ValidaNatureza(FiscalNatureza natureza)
        {
            if (natureza.EhValido()) return true;

            NotificarValidacoesErro(natureza.ValidationResult);

            return false;
        }
    }
}
