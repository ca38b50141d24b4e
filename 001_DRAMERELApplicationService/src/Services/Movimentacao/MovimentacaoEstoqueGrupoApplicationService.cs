/*
 * Inserts, updates and removals go to the bus as commands. RecuperarPorID reads one group through
 * the repository and maps the entity to a view model. ProcurarPorTexto and ProcurarPorId skip the
 * mapper entirely: their result type is the repository's search command, returned to the caller
 * unchanged.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoEstoqueGrupoCommands;
using DRAMEREL.Domain.Valores.Commands.MovimentacaoEstoqueGrupoCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Movimentacao
{
    /// <summary>
    /// Inserts, updates and removals become bus commands. The searches hand back the repository's
    /// search rows as they come.
    /// </summary>
    public class MovimentacaoEstoqueGrupoApplicationService : BaseApplicationService, IMovimentacaoEstoqueGrupoApplicationService
    {
        /// <summary>
        /// Serves both the mapped read and the two unmapped searches.
        /// </summary>
        IMovimentacaoEstoqueGrupoRepository _movimentacaoEstoqueGrupoRepository;
        IMapper _mapper;

        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public MovimentacaoEstoqueGrupoApplicationService(IMovimentacaoEstoqueGrupoRepository movimentacaoEstoqueGrupoRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _movimentacaoEstoqueGrupoRepository = movimentacaoEstoqueGrupoRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public MovimentacaoEstoqueGrupoViewModel RecuperarPorID(Guid id)
        {
            // Unlike ProcurarPorId below, this maps the repository's entity to the view model.
            return _mapper.Map<MovimentacaoEstoqueGrupoViewModel>(_movimentacaoEstoqueGrupoRepository.RecuperarPorID(id));
        }

        public void Inserir(MovimentacaoEstoqueGrupoViewModel grupo)
        {
            // The profile needs a map from MovimentacaoEstoqueGrupoViewModel to
            // InserirMovimentacaoEstoqueGrupoCommand.
            var command = _mapper.Map<InserirMovimentacaoEstoqueGrupoCommand>(grupo);
            _bus.SendCommand(command);
        }

        public void Atualizar(MovimentacaoEstoqueGrupoViewModel grupo)
        {
            // Same view model as Inserir, but a different command type, so a second map to
            // AtualizarMovimentacaoEstoqueGrupoCommand must exist.
            var command = _mapper.Map<AtualizarMovimentacaoEstoqueGrupoCommand>(grupo);
            _bus.SendCommand(command);
        }

        public void Remover(Guid grupo)
        {
            // Removal carries only the id; any check on whether the group is in use belongs to the
            // handler.
            _bus.SendCommand(new EliminarMovimentacaoEstoqueGrupoCommand(grupo));
        }

        public IEnumerable<MovimentacaoEstoqueGrupoBuscarCommand> ProcurarPorTexto(string texto)
        {
            // The text goes to the repository as given, with no trimming or empty check here.
            return _movimentacaoEstoqueGrupoRepository.ProcurarPorTexto(texto);
        }

        public MovimentacaoEstoqueGrupoBuscarCommand ProcurarPorId(Guid id)
        {
            // Returns the search-row type, not the view model that RecuperarPorID gives for the
            // same id.
            return _movimentacaoEstoqueGrupoRepository.ProcurarPorId(id);
        }
    }
}
