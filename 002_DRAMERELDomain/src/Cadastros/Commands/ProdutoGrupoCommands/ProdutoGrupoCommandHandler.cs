/*
 * Handles insert, update and removal of product groups. Insert and update build a ProdutoGrupo
 * from the same message fields, validate it, send it to the repository and commit. Removal loads
 * the group by id, calls Eliminar() and saves it through Atualizar. After a successful Commit(),
 * each path raises its own event carrying the group's id, name and PermiteLancarTotal. If the
 * group is invalid or the commit fails, no event is raised, and no rollback is called here.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Events.ProdutoGrupoEvents;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands
{
    public class ProdutoGrupoCommandHandler : CommandHandler,
        IHandler<InserirProdutoGrupoCommand>,
        IHandler<AtualizarProdutoGrupoCommand>,
        IHandler<EliminarProdutoGrupoCommand>
    {
        private IProdutoGrupoRepository _repository;
        private IUnitOfWork _uow;
        private IBus _bus;

        public ProdutoGrupoCommandHandler(IProdutoGrupoRepository repository,
                                          IUnitOfWork uow,
                                          IBus bus,
                                          IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _repository = repository;
            _uow = uow;
            _bus = bus;
        }

        public void Handle(InserirProdutoGrupoCommand message)
        {
            // Insert and update pass the identical argument list, so any change to the entity
            // constructor must be made in both places, in the same order.
            var grupo = new ProdutoGrupo(message.Id, message.NomeGrupo, message.PermiteLancarTotal, message.EditaPreco, message.Favorito,
                                         message.ReceitaOptica, message.ProdutoGrupoPaiId, message.PorcentagemDescontoMaximo,
                                         message.PorcentagemComissao, message.Imagem, message.ObservacaoItem);

            if (!ProdutoGrupoValido(grupo)) return;

            _repository.Inserir(grupo);

            if (Commit())
            {
                // The event values are read from the entity rather than the message, so they
                // reflect what was built and saved.
                _bus.RaiseEvent(new ProdutoGrupoInseridoEvent(grupo.Id, grupo.NomeGrupo, grupo.PermiteLancarTotal));
            }
        }

        public void Handle(AtualizarProdutoGrupoCommand message)
        {
            var grupo = new ProdutoGrupo(message.Id, message.NomeGrupo, message.PermiteLancarTotal, message.EditaPreco, message.Favorito,
                                         message.ReceitaOptica, message.ProdutoGrupoPaiId, message.PorcentagemDescontoMaximo,
                                         message.PorcentagemComissao, message.Imagem, message.ObservacaoItem);

            if (!ProdutoGrupoValido(grupo)) return;

            _repository.Atualizar(grupo);

            if (Commit())
            {
                _bus.RaiseEvent(new ProdutoGrupoAtualizadoEvent(grupo.Id, grupo.NomeGrupo, grupo.PermiteLancarTotal));
            }
        }

        public void Handle(EliminarProdutoGrupoCommand message)
        {
            // Precondition: a group with this id must exist, because the loaded value is used
            // directly, and no validation runs before it is saved.
            ProdutoGrupo grupo = _repository.RecuperarPorID(message.Id);
            grupo.Eliminar();

            // Removal is saved as an update after Eliminar(), and the event reads the entity's
            // fields after that call.
            _repository.Atualizar(grupo);

            if (Commit())
            {
                _bus.RaiseEvent(new ProdutoGrupoEliminadoEvent(grupo.Id, grupo.NomeGrupo, grupo.PermiteLancarTotal));
            }
        }

        private bool ProdutoGrupoValido(ProdutoGrupo grupo)
        {
            if (grupo.EhValido())
                return true;

            NotificarValidacoesErro(grupo.ValidationResult);
            return false;
        }
    }
}
