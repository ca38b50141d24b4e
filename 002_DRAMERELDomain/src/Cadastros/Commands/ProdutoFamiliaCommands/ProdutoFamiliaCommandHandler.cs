/*
 * Handles insert, update and removal of product families through the repository and the base
 * CommandHandler's Commit and Rollback. Insert and update build a ProdutoFamilia from the message;
 * if it is invalid they notify the errors and stop, otherwise they save and commit. Removal loads
 * the existing family, calls Eliminar() on it and saves it with Atualizar. Whenever Commit()
 * returns false, the handler calls Rollback(); none of these handlers raises events.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoFamiliaCommands
{
    public class ProdutoFamiliaCommandHandler : CommandHandler,
        IHandler<InserirProdutoFamiliaCommand>,
        IHandler<AtualizarProdutoFamiliaCommand>,
        IHandler<EliminarProdutoFamiliaCommand>
    {
        private readonly IProdutoFamiliaRepository _produtoFamiliaRepository;

        public ProdutoFamiliaCommandHandler(IProdutoFamiliaRepository produtoFamiliaRepository,
                                       IUnitOfWork uow,
                                       IBus bus,
                                       IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _produtoFamiliaRepository = produtoFamiliaRepository;
        }

        public void Handle(InserirProdutoFamiliaCommand message)
        {
            var familia = new ProdutoFamilia(message.Id, message.Nome);

            if (!FamiliaValida(familia)) return;

            _produtoFamiliaRepository.Inserir(familia);

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(AtualizarProdutoFamiliaCommand message)
        {
            var familia = new ProdutoFamilia(message.Id, message.Nome);

            if (!FamiliaValida(familia)) return;

            _produtoFamiliaRepository.Atualizar(familia);
            if (!Commit())
            {
                Rollback();
            }
        }

        private bool FamiliaValida(ProdutoFamilia familia)
        {
            if (familia.EhValido())
                return true;

            NotificarValidacoesErro(familia.ValidationResult);
            return false;
        }

        public void Handle(EliminarProdutoFamiliaCommand message)
        {
            // Precondition: a family with this id must exist, because the loaded value is used
            // directly, and no validation runs before it is saved.
            var produtoFamilia = _produtoFamiliaRepository.RecuperarPorId(message.Id);

            produtoFamilia.Eliminar();

            // Removal is persisted as an update of the entity after Eliminar(), not as a
            // repository delete.
            _produtoFamiliaRepository.Atualizar(produtoFamilia);

            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
