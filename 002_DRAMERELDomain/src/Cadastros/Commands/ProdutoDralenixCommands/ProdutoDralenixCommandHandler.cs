/*
 * Handles VincularProdutoDralenixCommand by looking up the existing link for the company and
 * external code, then updating it, inserting a new one, or leaving it alone. The unit of work from
 * the base CommandHandler is committed only after a repository write, and Rollback follows if
 * Commit reports failure.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoDralenixCommands
{
    public class ProdutoDralenixCommandHandler : CommandHandler, IHandler<VincularProdutoDralenixCommand>
    {
        IProdutoDralenixRepository _produtoDralenixRepository;

        public ProdutoDralenixCommandHandler(
            IProdutoDralenixRepository produtoDralenixRepository,
            IUnitOfWork uow, 
            IBus bus, 
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _produtoDralenixRepository = produtoDralenixRepository;
        }

        public void Handle(VincularProdutoDralenixCommand message)
        {
            var produtoDralenix = _produtoDralenixRepository.RecuperarPorEmpresaIdProdutoDralenixId(message.EmpresaId, message.CodigoInternoDralenix);
            // An existing link is rewritten only when the product id or the sale price differs.
            // Both setters run even if only one of the two values changed.
            if (produtoDralenix != null && (message.ProdutoId != produtoDralenix.ProdutoId || message.PrecoVenda != produtoDralenix.PrecoVenda))
            {
                produtoDralenix.AlterarPrecoVenda(message.PrecoVenda);
                produtoDralenix.AlterarProdutoId(message.ProdutoId);
                _produtoDralenixRepository.Atualizar(produtoDralenix);
            } else if (produtoDralenix == null)
            {
                // No link exists yet for this company and code, so a new one is created with a
                // fresh Guid.
                _produtoDralenixRepository.Inserir(new ProdutoDralenix(
                    Guid.NewGuid(), message.EmpresaId, message.ProdutoId,
                    message.CodigoInternoDralenix, message.PrecoVenda)
                );

            } else
            {
                // The link exists and already matches the message, so the method returns without
                // calling Commit.
                return;
            }
            if (!Commit())
            {
                this.Rollback();
            }
        }

    }
}
