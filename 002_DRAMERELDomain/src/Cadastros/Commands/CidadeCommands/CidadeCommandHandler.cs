/*
 * Handles insert, update and delete of Cidade records. Insert and update build a Cidade from the
 * command, while delete loads one by Id. Every path validates through CidadeValida before touching
 * the repository. After a successful Commit, each raises the matching inserted, updated or deleted
 * event with the city's id, name, IBGE code and UF. When Commit returns false, no event is raised
 * and no Rollback is called here.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Events.CidadeEvents;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.CidadeCommands
{
    public class CidadeCommandHandler : CommandHandler,
            IHandler<InserirCidadeCommand>,
            IHandler<AtualizarCidadeCommand>,
            IHandler<EliminarCidadeCommand>
    {
        private ICidadeRepository _repository;
        private IBus _bus;
        private IUnitOfWork _uow;

        public CidadeCommandHandler(ICidadeRepository repository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _repository = repository;
            _uow = uow;
            _bus = bus;
        }

        public void Handle(InserirCidadeCommand message)
        {
            var cidade = new Cidade(message.Id, message.NomeCidade, message.Uf, message.CodigoIbge);
            // On invalid data, errors are notified and nothing is sent to the repository.
            if (!CidadeValida(cidade)) return;

            _repository.Inserir(cidade);
            if (Commit())
            {
                // Raised only after a successful commit, so subscribers never see an unsaved city.
                _bus.RaiseEvent(new CidadeInseridaEvent(cidade.Id, cidade.NomeCidade, cidade.CodigoIbge, cidade.UF));
            }
        }

        public void Handle(AtualizarCidadeCommand message)
        {
            var cidade = new Cidade(message.Id, message.NomeCidade, message.Uf, message.CodigoIbge);
            if (!CidadeValida(cidade)) return;

            _repository.Atualizar(cidade);
            if (Commit())
            {
                _bus.RaiseEvent(new CidadeAtualizadaEvent(cidade.Id, cidade.NomeCidade, cidade.CodigoIbge, cidade.UF));
            }
        }

        public void Handle(EliminarCidadeCommand message)
        {
            var cidade = _repository.RecuperarPorID(message.Id);
            // The loaded entity is validated again before deletion, so a stored city that fails
            // current rules is not deleted.
            if (!CidadeValida(cidade)) return;

            _repository.Eliminar(cidade);
            if (Commit())
            {
                _bus.RaiseEvent(new CidadeEliminadaEvent(cidade.Id, cidade.NomeCidade, cidade.CodigoIbge, cidade.UF));
            }
        }

        /// <summary>
        /// Runs EhValido and, on failure, passes its ValidationResult to NotificarValidacoesErro
        /// before returning false.
        /// </summary>
        private bool CidadeValida(Cidade cidade)
        {
            if (cidade.EhValido())
                return true;

            NotificarValidacoesErro(cidade.ValidationResult);
            return false;
        }
    }
}
