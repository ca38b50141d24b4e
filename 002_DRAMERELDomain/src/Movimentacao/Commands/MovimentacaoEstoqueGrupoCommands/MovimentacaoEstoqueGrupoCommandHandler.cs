/*
 * Handles insert, update and delete of stock-movement groups through the repository, then commits
 * the unit of work. Each handler catches any repository exception and raises it as an error
 * notification on the bus instead of rethrowing. Its finally block calls Commit even after an
 * exception, and calls Rollback when Commit returns false.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Movimentacao.Entities;
using System;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoEstoqueGrupoCommands
{
    public class MovimentacaoEstoqueGrupoCommandHandler : CommandHandler,
        IHandler<InserirMovimentacaoEstoqueGrupoCommand>,
        IHandler<AtualizarMovimentacaoEstoqueGrupoCommand>,
        IHandler<EliminarMovimentacaoEstoqueGrupoCommand>
    {
        private IMovimentacaoEstoqueGrupoRepository _repository;
        private IBus _bus;

        public MovimentacaoEstoqueGrupoCommandHandler(IMovimentacaoEstoqueGrupoRepository repository,
                                                      IUnitOfWork uow,
                                                      IBus bus,
                                                      IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _repository = repository;
            _bus = bus;
        }

        public void Handle(InserirMovimentacaoEstoqueGrupoCommand message)
        {
            try
            {
                // Builds a fresh entity from the command data, so the repository receives a new
                // instance and not one loaded from storage.
                _repository.Inserir(new MovimentacaoEstoqueGrupo(message.Id, message.NomeGrupo)); 
            }
            catch (Exception ex)
            {
                // The message joins a fixed error text, a line break from CrLf and the exception
                // message, so the user sees the underlying cause.
                _bus.RaiseEvent(new DomainNotification("Erro", $"Não foi possível inserir o grupo de movimentação de estoque!{Include.Core.Helper.Strings.CrLf()}Mensagem: {ex.Message}"));
            }
            finally
            {
                // Runs whether or not the repository call threw, so a failed Commit after an
                // exception still leads to Rollback.
                if (!Commit())
                {
                    this.Rollback();
                }
            }
        }

        public void Handle(AtualizarMovimentacaoEstoqueGrupoCommand message)
        {
            try
            {
                // Update also passes a newly constructed entity; its only link to the stored group
                // is the id carried in the command.
                _repository.Atualizar(new MovimentacaoEstoqueGrupo(message.Id, message.NomeGrupo)); 
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", $"Não foi possível atualizar o grupo de movimentação de estoque!{Include.Core.Helper.Strings.CrLf()}Mensagem: {ex.Message}"));
            }
            finally
            {
                if (!Commit())
                {
                    this.Rollback();
                }
            }
        }

        public void Handle(EliminarMovimentacaoEstoqueGrupoCommand message)
        {
            try
            {
                // Unlike insert and update, deletion first loads the stored group by id and passes
                // that loaded entity to Eliminar.
                _repository.Eliminar(_repository.RecuperarPorID(message.Id)); 
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", $"Não foi possível eliminar o grupo de movimentação de estoque!{Include.Core.Helper.Strings.CrLf()}Mensagem: {ex.Message}"));
            }
            finally
            {
                if (!Commit())
                {
                    this.Rollback();
                }
            }
        }
    }
}
