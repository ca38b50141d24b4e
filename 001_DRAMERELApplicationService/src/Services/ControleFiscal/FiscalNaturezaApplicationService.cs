/*
 * Handles fiscal natureza records: writes are turned into commands and sent on the bus, while
 * reads come from the repository and are mapped to view models. Insert and update map the incoming
 * view model to a command, and removal builds its command from the id alone. The full list is kept
 * in LoginCache.NaturezasOperacao after the first read and reused from then on.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal
{
    public class FiscalNaturezaApplicationService : IFiscalNaturezaApplicationService
    {
        private IFiscalNaturezaRepository _repository;
        private IBus _bus;
        private IMapper _mapper;

        public FiscalNaturezaApplicationService(IMapper mapper, IBus bus, IFiscalNaturezaRepository repository)
        {
            _bus = bus;
            _repository = repository;
            _mapper = mapper;
        }

        public void Atualizar(FiscalNaturezaViewModel grupo)
        {
            _bus.SendCommand(_mapper.Map<AtualizarFiscalNaturezaCommand>(grupo));
        }

        public void Inserir(FiscalNaturezaViewModel grupo)
        {
            _bus.SendCommand(_mapper.Map<InserirFiscalNaturezaCommand>(grupo));
        }

        public FiscalNaturezaViewModel NaturezaVenda()
        {
            // Loads every record and picks the one whose Id equals the factory's VendaId; if none
            // matches, FirstOrDefault passes null to the mapper.
            return _mapper.Map<FiscalNaturezaViewModel>(_repository.RecuperarTodos().FirstOrDefault(x => x.Id == FiscalNatureza.Factory.VendaId()));
        }

        public List<FiscalNaturezaViewModel> ObterTodas()
        {
            // Once the cache is filled, later calls skip the repository, and nothing in this class
            // resets it after Inserir, Atualizar or Remover.
            if (LoginCache.NaturezasOperacao != null)
            {
                return _mapper.Map<List<FiscalNaturezaViewModel>>(LoginCache.NaturezasOperacao);
            }

            // ToList runs the query now, so the cache holds loaded entities rather than a query
            // that would run again later.
            LoginCache.NaturezasOperacao = _repository.RecuperarTodos().ToList();
            return _mapper.Map<List<FiscalNaturezaViewModel>>(LoginCache.NaturezasOperacao);
        }

        public IEnumerable<FiscalNaturezaProcuraViewModel> ProcurarPorTexto(string texto)
        {
            return _mapper.Map<List<FiscalNaturezaProcuraViewModel>>(_repository.ProcurarPorTexto(texto));
        }

        public FiscalNaturezaViewModel RecuperarPorID(Guid id)
        {
            return _mapper.Map<FiscalNaturezaViewModel>(_repository.RecuperarPorId(id));
        }

        public void Remover(Guid id)
        {
            // The command is built directly from the id, with no mapping step.
            _bus.SendCommand(new EliminarFiscalNaturezaCommand(id));
        }
        public List<FiscalNaturezaProcuraViewModel> RetornarNaturezasPorOperacao(EFiscalTipoOperacao operacao)
        {
            return _mapper.Map<List<FiscalNaturezaProcuraViewModel>>(_repository.ProcurarPorOperacao(operacao));
        }
    }
}
