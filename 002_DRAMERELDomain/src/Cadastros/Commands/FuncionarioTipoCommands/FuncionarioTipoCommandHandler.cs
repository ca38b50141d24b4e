/*
 * Handles inserting, updating and deactivating employee types. Insert and update build the entity
 * from the command's id and name and check it through TipoValido. Only a valid entity is staged
 * and committed, with a rollback on a failed commit; invalid input notifies its errors and stops.
 * Removal loads the type by id, returns silently when none is found, calls Desativar and saves the
 * change through Atualizar.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.FuncionarioTipoCommands
{
    public class FuncionarioTipoCommandHandler : CommandHandler,
         IHandler<InserirFuncionarioTipoCommand>,
         IHandler<AtualizarFuncionarioTipoCommand>,
         IHandler<EliminarFuncionarioTipoCommand>
    {
        private IFuncionarioTipoRepository _funcionarioTipoRepository;

        public FuncionarioTipoCommandHandler(IFuncionarioTipoRepository funcionarioTipoRepository, IUnitOfWork uow, IBus bus,
                      IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _funcionarioTipoRepository = funcionarioTipoRepository;
        }

        public void Handle(InserirFuncionarioTipoCommand message)
        {
            var tipo = new FuncionarioTipo(message.Id, message.NomeTipo);

            if (!TipoValido(tipo)) return;            

            _funcionarioTipoRepository.Inserir(tipo);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Returns true for a valid entity. Otherwise its ValidationResult goes to the base
        /// notifier and false is returned.
        /// </summary>
        private bool TipoValido(FuncionarioTipo tipo)
        {
            if (tipo.EhValido())  return true;
            
            NotificarValidacoesErro(tipo.ValidationResult);
            return false;
        }

        public void Handle(AtualizarFuncionarioTipoCommand message)
        {
            var tipo = new FuncionarioTipo(message.Id, message.NomeTipo);

            if (!TipoValido(tipo)) return;

            _funcionarioTipoRepository.Atualizar(tipo);

            if (!Commit())
                Rollback();
        }

        public void Handle(EliminarFuncionarioTipoCommand message)
        {
            var tipo = _funcionarioTipoRepository.RecuperarPorId(message.Id);

            // An unknown id ends the command with no notification and no commit.
            if (tipo is null) return;

            tipo.Desativar();

            _funcionarioTipoRepository.Atualizar(tipo);

            if (!Commit())
                Rollback();
        }
    }
}
