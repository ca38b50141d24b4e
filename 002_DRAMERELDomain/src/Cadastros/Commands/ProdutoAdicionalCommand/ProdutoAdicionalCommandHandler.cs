/*
 * Handles insert, update and delete of additional product entries. Insert and update construct a
 * ProdutoAdicional from the command fields and stop if its own validation fails, publishing the
 * errors through NotificarValidacoesErro. Otherwise they pass the entity to the repository and
 * commit, rolling back when Commit returns false. Delete loads the stored entry by Id and removes
 * it before committing.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoAdicionalCommand
{
    public class ProdutoAdicionalCommandHandler : CommandHandler,
        IHandler<InserirProdutoAdicionalCommand>,
        IHandler<AtualizarProdutoAdicionalCommand>,
        IHandler<EliminarProdutoAdicionalCommand>
    {
        private IProdutoAdicionalRepository _produtoAdicionalRepository;

        public ProdutoAdicionalCommandHandler(IProdutoAdicionalRepository produtoAdicionalRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _produtoAdicionalRepository = produtoAdicionalRepository;
        }

        public void Handle(InserirProdutoAdicionalCommand message)
        {
            var produtoAdicional = new ProdutoAdicional(
                message.Id,
                message.ProdutoId,
                message.EmpresaId,
                message.Quantidade,
                message.Preco);

            if (!ProdutoAdicionalValido(produtoAdicional))
                return;

            // Insert uses the repository's Adicionar, while update below uses Atualizar; both are
            // followed by the same commit or rollback step.
            _produtoAdicionalRepository.Adicionar(produtoAdicional);

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(AtualizarProdutoAdicionalCommand message)
        {
            var produtoAdicional = new ProdutoAdicional(
                message.Id,
                message.ProdutoId,
                message.EmpresaId,
                message.Quantidade,
                message.Preco);

            if (!ProdutoAdicionalValido(produtoAdicional))
                return;

            _produtoAdicionalRepository.Atualizar(produtoAdicional);

            if (Commit())
                return;

            Rollback();
        }

        /// <summary>
        /// Returns true for a valid entity; otherwise the validation errors become notifications
        /// and false is returned.
        /// </summary>
        private bool ProdutoAdicionalValido(ProdutoAdicional produtoAdicional)
        {
            if (produtoAdicional.EhValido())
                return true;

            NotificarValidacoesErro(produtoAdicional.ValidationResult);
            return false;
        }

        public void Handle(EliminarProdutoAdicionalCommand message)
        {
            // Loads the stored entry, so Eliminar receives it rather than an entity built from the
            // command.
            var produtoAdicional = _produtoAdicionalRepository.RecuperarPorId(message.Id);

            _produtoAdicionalRepository.Eliminar(produtoAdicional);

            if (Commit())
                return;

            Rollback();
        }
    }
}
