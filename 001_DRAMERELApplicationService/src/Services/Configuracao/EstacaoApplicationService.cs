/*
 * Manages workstations: inserts, updates, deletes and certificate updates go to the bus as
 * commands, while lookups run against the station repository. It also reads the user repository,
 * because a station may name a default user whose credentials are handed out for the station's
 * default login. LoginPadraoEstacao and EstacaoUsuarioDefaultId both find the station by name. The
 * first builds a LoginViewModel from the default user; the second returns only that user's id.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Login;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Domain.Core.Bus;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Configuracao
{
    /// <summary>
    /// Application service for workstations: writes become bus commands, lookups read the
    /// repository. A station is found by its name (case-insensitive) for its default login.
    /// </summary>
    public class EstacaoApplicationService : BaseApplicationService, IEstacaoApplicationService
    {
        private IEstacaoRepository _estacaoRepository;
        /// <summary>
        /// Used only by LoginPadraoEstacao, to load the station's default user by its id.
        /// </summary>
        private IUsuarioRepository _usuarioRepository;
        private IMapper _mapper;
        private IBus _bus;

        public EstacaoApplicationService(IEstacaoRepository estacaoRepository, IUsuarioRepository usuarioRepository, IMapper mapper, IBus bus)
        {
            _estacaoRepository = estacaoRepository;
            _usuarioRepository = usuarioRepository;
            _mapper = mapper;
            _bus = bus;
        }

        public EstacaoViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<EstacaoViewModel>(_estacaoRepository.RecuperarPorId(id));
        }

        public void Inserir(EstacaoViewModel estacao)
        {
            _bus.SendCommand(_mapper.Map<InserirEstacaoCommand>(estacao));
        }

        public void Atualizar(EstacaoViewModel estacao)
        {
            _bus.SendCommand(_mapper.Map<AtualizarEstacaoCommand>(estacao));
        }

        public void Remover(EstacaoViewModel estacao)
        {
            _bus.SendCommand(new EliminarEstacaoCommand(estacao.Id));
        }

        /// <summary>
        /// The login and password of the station's default user, with the station's register; null
        /// when the station is unknown or has no default user.
        /// </summary>
        public LoginViewModel LoginPadraoEstacao(string nomeEstacao)
        {
            var estacao = _estacaoRepository.RecuperarPorNome(nomeEstacao);
            // A missing station and a station with no default user both end here, so a null result
            // does not tell the caller which case it was.
            if (estacao == null || !estacao.UsuarioDefaultId.HasValue)
                return null;

            // The user's view model carries the password decrypted.
            var usuario = _mapper.Map<UsuarioViewModel>(_usuarioRepository.RecuperarPorID(estacao.UsuarioDefaultId.Value));

            // A station without a register gets Guid.Empty for CaixaId rather than null.
            return new LoginViewModel
            {
                Login = usuario.Login,
                Senha = usuario.Senha,
                CaixaId = estacao.CaixaId ?? Guid.Empty
            };
        }

        public IEnumerable<EstacaoBuscarCommand> ProcurarPorTexto(string texto)
        {
            return _estacaoRepository.ProcurarPorTexto(texto);
        }

        public EstacaoBuscarCommand ProcurarPorId(Guid id)
        {
            return _estacaoRepository.ProcurarPorId(id);
        }

        public void Remover(Guid id)
        {
            _bus.SendCommand(new EliminarEstacaoCommand(id));
        }

        public Guid? EstacaoUsuarioDefaultId(string nomeEstacao)
        {
            // The null-conditional yields null both for an unknown station name and for a station
            // with no default user.
            return _estacaoRepository.RecuperarPorNome(nomeEstacao)?.UsuarioDefaultId;
        }

        public void AtualizarCertificado(Guid estacaoId, byte empresaId, string serialNumber)
        {
            // The certificate update carries the station, the company id (a byte) and the
            // certificate serial number together in one command.
            _bus.SendCommand(new AtualizarEstacaoCertificadoCommand(estacaoId, empresaId, serialNumber));
        }
    }
}
