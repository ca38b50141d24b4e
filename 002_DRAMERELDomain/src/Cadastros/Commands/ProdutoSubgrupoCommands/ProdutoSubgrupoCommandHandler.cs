/*
 * Processes insert, update and delete messages for product subgroups against
 * IProdutoSubgrupoRepository, committing through the base class unit of work. Insert and update
 * build a fresh ProdutoSubgrupo from the message. If the entity fails its own validation, they
 * report the errors through NotificarValidacoesErro and stop before any repository call. Delete
 * loads the stored record, marks it through Eliminar and saves it with Atualizar instead of
 * removing the row. Every path that writes calls Commit, then Rollback if Commit returns false.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoSubgrupoCommands
{
    public class ProdutoSubgrupoCommandHandler : CommandHandler, IHandler<InserirProdutoSubgrupoCommand>,IHandler<AtualizarProdutoSubgrupoCommand>,IHandler<EliminarProdutoSubgrupoCommand>
    {
        private IProdutoSubgrupoRepository _produtoSubgrupoRepository;
        /// <summary>
        /// The delete path uses this to raise its own not-found notification.
        /// </summary>
        private IBus _bus;
        public ProdutoSubgrupoCommandHandler(
            IProdutoSubgrupoRepository produtoSubgrupoRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _produtoSubgrupoRepository = produtoSubgrupoRepository;
            _bus = bus;
        }

        public void Handle(InserirProdutoSubgrupoCommand message)
        {
            var newProdutoSubGrupo = new ProdutoSubgrupo(message.Id, message.NomeSubgrupo);
            if (!ValidarSubgrupo(newProdutoSubGrupo))
            {
                return;
            }

            _produtoSubgrupoRepository.Inserir(newProdutoSubGrupo);
            if (!Commit())
            {
                this.Rollback();
            }
        }

        /// <summary>
        /// Returns true when the entity is valid. Otherwise it forwards the entity's
        /// ValidationResult as notifications and returns false, so the caller skips persistence.
        /// </summary>
        private bool ValidarSubgrupo(ProdutoSubgrupo subgrupo) 
        {
            if (subgrupo.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(subgrupo.ValidationResult);
            return false;

        }

        public void Handle(AtualizarProdutoSubgrupoCommand message)
        {
            // The entity is built from the message rather than loaded, so Atualizar receives only
            // the state set by the message and the constructor.
            var produtoSubGrupo = new ProdutoSubgrupo(message.Id, message.NomeSubgrupo);
            if (!ValidarSubgrupo(produtoSubGrupo))
            {
                return;
            }
            _produtoSubgrupoRepository.Atualizar(produtoSubGrupo);
            if (!Commit())
            {
                this.Rollback();
            }
        }

        public void Handle(EliminarProdutoSubgrupoCommand message)
        {
            var subgrupo = _produtoSubgrupoRepository.RecuperarPorId(message.Id);
            if (subgrupo == null)
            {
                // A missing id produces a notification and returns without committing anything.
                _bus.RaiseEvent(new DomainNotification("Erro", "O subgrupo não foi encontrato."));
                return;
            }
            subgrupo.Eliminar();
            _produtoSubgrupoRepository.Atualizar(subgrupo);
            if (!Commit())
            {
                this.Rollback();
            }
        }

    }
}
