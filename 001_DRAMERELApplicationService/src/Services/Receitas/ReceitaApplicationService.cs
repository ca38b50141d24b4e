/*
 * Fronts receitas and their producao records. Inserts, updates, deletions and producao
 * registration are mapped or built into commands and sent on the bus with no return value. Reads
 * go to IReceitaRepository and come back through AutoMapper as view models. The same repository
 * read can feed different view models, so the shape a caller gets depends on which method it
 * calls.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Receitas;
using DRAMEREL.ApplicationService.ViewModels.Receitas;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Receitas.Commands.ReceitaCommands;
using DRAMEREL.Domain.Receitas.Repositories;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Receitas
{
    public class ReceitaApplicationService : BaseApplicationService, IReceitaApplicationService
    {
        private IReceitaRepository _receitaRepository;
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IMapper _mapper;

        public ReceitaApplicationService(IReceitaRepository receitaRepository,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications,
            IMapper mapper)
        {
            _receitaRepository = receitaRepository;
            _bus = bus;
            _notifications = notifications;
            _mapper = mapper;
        }

        public void Atualizar(ReceitaViewModel receita)
        {
            _bus.SendCommand(_mapper.Map<AtualizarReceitaCommand>(receita));
        }

        /// <summary>
        /// The mapped filter command is only a query argument to the repository, not a command sent
        /// on the bus.
        /// </summary>
        public List<ProducaoConsultaViewModel> ConsultarProducao(ProducaoConsultaFiltroViewModel filtro)
        {
            return _mapper.Map<List<ProducaoConsultaViewModel>>(_receitaRepository.ConsultarProducao(_mapper.Map<ProducaoConsultaFiltroCommand>(filtro)));
        }

        public void Eliminar(Guid receitaId)
        {
            _bus.SendCommand(new EliminarReceitaCommand(receitaId));
        }

        public void EliminarProducao(Guid producaoId)
        {
            _bus.SendCommand(new EliminarProducaoCommand(producaoId));
        }

        public void Inserir(ReceitaViewModel receita)
        {
            _bus.SendCommand(_mapper.Map<InserirReceitaCommand>(receita));
        }

        /// <summary>
        /// Shares the repository's RecuperarPorId with the RecuperarPorId method below, but maps to
        /// ReceitaProcuraViewModel instead of ReceitaViewModel.
        /// </summary>
        public ReceitaProcuraViewModel ProcurarPorId(Guid id)
        {
            return _mapper.Map<ReceitaProcuraViewModel>(_receitaRepository.RecuperarPorId(id));
        }

        /// <summary>
        /// Searches by product name text; the result is a List even though the return type is
        /// IEnumerable.
        /// </summary>
        public IEnumerable<ReceitaProcuraViewModel> ProcurarPorTexto(string texto)
        {
            return _mapper.Map<List<ReceitaProcuraViewModel>>(_receitaRepository.RecuperarPorNomeProduto(texto));
        }

        public ReceitaViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<ReceitaViewModel>(_receitaRepository.RecuperarPorId(id));
        }

        /// <summary>
        /// Registering a producao is an insert: the view model is mapped to InserirProducaoCommand.
        /// </summary>
        public void RegistrarProducao(ProducaoViewModel producao)
        {
            _bus.SendCommand(_mapper.Map<InserirProducaoCommand>(producao));
        }
    }
}
