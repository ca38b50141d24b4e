/*
 * Manages acquirers: writes are turned into commands and sent on the bus, while reads go straight
 * to the repository and are mapped to view models when needed. Inserir and Atualizar build the
 * same nested command. Payment means are attached first, then each brand with its plans. Name
 * lookups return a fixed value in place of an id when nothing matches. The POS list is loaded once
 * per service instance and reused.
 */
using AutoMapper;

using System;
using System.Collections.Generic;

using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Valores.Commands.AdquirenteCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;



namespace DRAMEREL.ApplicationService.Services.Valores
{
    public class AdquirenteApplicationService : IAdquirenteApplicationService
    {
        private IAdquirenteRepository _repository;
        private IMapper _mapper;
        private IBus _bus;

        public AdquirenteApplicationService(IAdquirenteRepository repository, IMapper mapper, IBus bus)
        {
            this._repository = repository;
            this._mapper = mapper;
            this._bus = bus;
        }

        public void Inserir(AdquirenteViewModel adquirente)
        {
            var cmd = _mapper.Map<InserirAdquirenteCommand>(adquirente);
            // Payment means are mapped as one list and attached in a single call, before any brand
            // is added.
            cmd.AdicionarMeios(_mapper.Map<List<AdquirenteMeioCommand>>(adquirente.MeiosPagamento));

            // Each brand gets its own command with its plans attached before it joins the root
            // command, so the command that is sent carries the whole brand and plan tree.
            foreach (var bandeira in adquirente.Bandeiras)
            {
                AdquirenteBandeiraCommand bandeiraCommand = _mapper.Map<AdquirenteBandeiraCommand>(bandeira);
                bandeiraCommand.AdicionarPlanos(_mapper.Map<List<AdquirenteBandeiraPlanoCommand>>(bandeira.Planos));
                cmd.AdicionarBandeira(bandeiraCommand);
            }

            // Nothing is stored here; the bus dispatches the command to whatever handles it.
            _bus.SendCommand(cmd);
        }

        public void Atualizar(AdquirenteViewModel adquirente)
        {
            // Built the same way as in Inserir; only the root command type differs.
            var cmd = _mapper.Map<AtualizarAdquirenteCommand>(adquirente);
            cmd.AdicionarMeios(_mapper.Map<List<AdquirenteMeioCommand>>(adquirente.MeiosPagamento));

            foreach (var bandeira in adquirente.Bandeiras)
            {
                AdquirenteBandeiraCommand bandeiraCommand = _mapper.Map<AdquirenteBandeiraCommand>(bandeira);
                bandeiraCommand.AdicionarPlanos(_mapper.Map<List<AdquirenteBandeiraPlanoCommand>>(bandeira.Planos));
                cmd.AdicionarBandeira(bandeiraCommand);
            }

            _bus.SendCommand(cmd);
        }

        public AdquirenteBuscarCommand ProcurarPorId(Guid id)
        {
            return _repository.ProcurarPorId(id);
        }

        public Guid RecuperarTefMeioIdPorNomeRede(string nomeRede)
        {
            var meio = _repository.RecuperarTefPorNomeRede(nomeRede);
            // When no TEF means matches the network name, Guid.Empty is returned instead of null,
            // so callers must compare against it.
            if (meio != null)
            {
                return meio.Id;
            }
            return Guid.Empty;
        }

        public byte RecuperarBandeiraIdPorNomeBandeira(string nomeBandeira)
        {
            CartaoBandeira? bandeira = _repository.RecuperarBandeiraPorNomeBandeira(nomeBandeira);
            if (bandeira != null)
            {
                return bandeira.Id;
            }
            // Returns 99 when no brand matches the name.
            return 99;
        }

        public IEnumerable<AdquirenteBuscarCommand> ProcurarPorTexto(string texto)
        {
            return _repository.ProcurarPorNome(texto);
        }

        public AdquirenteViewModel RecuperarPorID(Guid id)
        {

            return _mapper.Map<AdquirenteViewModel>(_repository.RecuperarPorId(id));
        }

        public void Remover(AdquirenteViewModel adquirente)
        {
            // Delegates to the Guid overload, so both removal paths send the same command and use
            // only the view model's Id.
            Remover(adquirente.Id);
        }

        public void Remover(Guid id)
        {
            _bus.SendCommand(new EliminarAdquirenteCommand(id));
        }

        public IEnumerable<CartaoBandeiraViewModel> RecuperarTodasBandeiras()
        {
            return _mapper.Map<List<CartaoBandeiraViewModel>>(_repository.RecuperarTodasBandeiras());
        }

        /// <summary>
        /// Stays null until the first call to RecuperarTodosPOS fills it, and is then reused for
        /// the life of this instance.
        /// </summary>
        private List<AdquirenteMeioViewModel>? _recuperarTodosPOS;
        public IEnumerable<AdquirenteMeioViewModel> RecuperarTodosPOS()
        {
            if (_recuperarTodosPOS is null)
            {
                // The company id is read from LoginCache only on this first load. Later calls
                // return the cached list even if the logged-in company changes.
                _recuperarTodosPOS = _mapper.Map<List<AdquirenteMeioViewModel>>(_repository.RecuperarTodosPOS(LoginCache.Empresa.Id));
            }
            return _recuperarTodosPOS;
        }
    }
}
